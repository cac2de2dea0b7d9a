// Stand-in of Android.Views.View's visibility and layout parameters.
namespace Android.Views
{
    public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

    [System.Flags]
    public enum GravityFlags { NoGravity = 0, CenterHorizontal = 1, CenterVertical = 16, Center = 17 }

    public partial class View
    {
        public ViewStates Visibility { get; set; }
        public ViewGroup.LayoutParams LayoutParameters { get; set; }
    }

    public partial class ViewGroup
    {
        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) { Width = width; Height = height; }

            public int Width { get; set; }
            public int Height { get; set; }
        }
    }
}
