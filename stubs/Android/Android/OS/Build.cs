// Stand-in of Android.OS.Build: the stand-in phone's model and Android version.
namespace Android.OS
{
    public static partial class Build
    {
        public const string Model = "standin-phone";

        public static partial class VERSION
        {
            public const string Release = "4.1.2";
        }
    }
}
