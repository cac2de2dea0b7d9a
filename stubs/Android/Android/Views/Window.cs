// Stand-in of Android.Views.Window, WindowManager (and its BadTokenException), Display, KeyEvent and the enums of
// Android.Views that the app uses: a window is a decor FrameLayout holding the content view; the screen is 480x800 at
// density 1.5.
using System;
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        public Window(Context context) { Context = context; DecorView = new FrameLayout(context); }

        public Context Context { get; private set; }
        public ViewGroup DecorView { get; private set; }

        public void SetContentView(View view)
        {
            DecorView.RemoveAllViews();
            DecorView.AddView(view);
        }

        public void AddContentView(View view) { DecorView.AddView(view); }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public partial class WindowManager : Java.Lang.Object, IWindowManager
    {
        public static readonly WindowManager Instance = new WindowManager();
        internal readonly DisplayMetrics Metrics = new DisplayMetrics { WidthPixels = 480, HeightPixels = 800, Density = 1.5f, };
        public Display DefaultDisplay { get { return new Display(Metrics); } }
    }

    public partial class Display : Java.Lang.Object
    {
        readonly DisplayMetrics metrics;
        internal Display(DisplayMetrics metrics) { this.metrics = metrics; }
        public int Width { get { return metrics.WidthPixels; } }
        public int Height { get { return metrics.HeightPixels; } }
    }

    /// <summary>Thrown when a window (a dialog) is added for an activity that is not running.</summary>
    public partial class WindowManagerBadTokenException : Java.Lang.RuntimeException
    {
        public WindowManagerBadTokenException(string message) : base(message) { }
    }

    public enum Keycode { Back = 4 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public partial class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }
}
