// Stand-in of Android.Resource (android.R): the framework's resource ids that the app and its layouts use.
namespace Android
{
    public partial class Resource
    {
        public partial class Attribute
        {
            public const int Theme = 16842752;
            public const int StateSelected = 16842913;
            public const int StatePressed = 16842919;
            public const int StateChecked = 16842912;
            public const int StateFocused = 16842908;
            public const int StateEnabled = 16842910;
        }

        public partial class Id
        {
            public const int Content = 16908290;
            public const int Empty = 16908292;
            public const int List = 16908298;
            public const int TabContent = 16908305;
            public const int TabHost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
            public const int Title = 16908310;
        }

        public partial class Layout
        {
            public const int SimpleListItem1 = 17367043;
        }

        public partial class Style
        {
            public const int ThemeTranslucentNoTitleBar = 16973840;
        }
    }
}
