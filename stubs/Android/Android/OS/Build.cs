// Stand-in of Android.OS.Build: the stand-in phone's make and Android version.
namespace Android.OS
{
    public enum BuildVersionCodes { Froyo = 8, Gingerbread = 9, Honeycomb = 11, IceCreamSandwich = 14, JellyBean = 16 }

    public static partial class Build
    {
        public const string Manufacturer = "standin";
        public const string Model = "standin-phone";
        public const string Brand = "standin";

        public static partial class VERSION
        {
            public const string Release = "4.1.2";
            public const int SdkInt = 16;
        }
    }
}
