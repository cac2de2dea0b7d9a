// Stand-in of Android.Views.Window, WindowManager, Display, KeyEvent and the enums of Android.Views that the app uses:
// a window is a decor FrameLayout holding the content view; the screen is 480x800 at density 1.5.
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
        public WindowManagerLayoutParams Attributes { get; set; } = new WindowManagerLayoutParams();

        public void SetContentView(View view)
        {
            DecorView.RemoveAllViews();
            DecorView.AddView(view);
        }

        public void AddContentView(View view) { DecorView.AddView(view); }
        public void SetSoftInputMode(SoftInput mode) { }
        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) { }
        public void AddFlags(WindowManagerFlags flags) { }
        public void ClearFlags(WindowManagerFlags flags) { }
        public void SetBackgroundDrawable(Android.Graphics.Drawables.Drawable d) { }
        public bool RequestFeature(WindowFeatures feature) { return true; }
    }

    public partial class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(-1, -1) { }
        public GravityFlags Gravity { get; set; }
        public float DimAmount { get; set; }
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    public partial class WindowManager : Java.Lang.Object, IWindowManager
    {
        public static readonly WindowManager Instance = new WindowManager();
        internal readonly DisplayMetrics Metrics = new DisplayMetrics { WidthPixels = 480, HeightPixels = 800, Density = 1.5f, ScaledDensity = 1.5f, DensityDpi = DisplayMetricsDensity.High, Xdpi = 240, Ydpi = 240 };
        public Display DefaultDisplay { get { return new Display(Metrics); } }
    }

    public partial class Display : Java.Lang.Object
    {
        readonly DisplayMetrics metrics;
        internal Display(DisplayMetrics metrics) { this.metrics = metrics; }
        public int Width { get { return metrics.WidthPixels; } }
        public int Height { get { return metrics.HeightPixels; } }
        public void GetMetrics(DisplayMetrics outMetrics) { outMetrics.SetTo(metrics); }
        public void GetSize(Android.Graphics.Point size) { size.X = Width; size.Y = Height; }
    }

    public enum Keycode { Unknown = 0, Back = 4, Menu = 82, Search = 84, Enter = 66, Del = 67 }
    public enum KeyEventActions { Down = 0, Up = 1 }
    public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3, AdjustResize = 16, AdjustPan = 32 }
    [Flags] public enum WindowManagerFlags { Fullscreen = 1024, KeepScreenOn = 128, DimBehind = 2 }
    public enum WindowFeatures { NoTitle = 1, IndeterminateProgress = 5 }
    public enum DescendantFocusability { BeforeDescendants = 131072, AfterDescendants = 262144, BlockDescendants = 393216 }

    public partial class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code) { Action = action; KeyCode = code; }
        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }
}
