// Stand-in of Android.Views.Window: the top-level window of an activity on the stand-in phone.
using Android.Content;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        public Window(Context context) { DecorView = new ViewGroup(context); }

        public ViewGroup DecorView { get; private set; }
    }
}
