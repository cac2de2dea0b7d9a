// Stand-in of Android.Resource (android.R): the framework's resource ids that the app and its layouts use.
namespace Android
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public const int Theme = 16842752;
        }

        public partial class Id
        {
            public const int TabContent = 16908305;
            public const int TabHost = 16908306;
            public const int Tabs = 16908307;
        }
    }
}
