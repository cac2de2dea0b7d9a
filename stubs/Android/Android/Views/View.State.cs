// Stand-in of Android.Views.View (more of it): visibility, enabled/selected state, layout parameters, size,
// animations and the drawing cache of a view on the stand-in phone (nothing is drawn).
using System;
using Android.Graphics;
using Android.Views.Animations;

namespace Android.Views
{
    public partial class View
    {
        public virtual bool Enabled { get; set; } = true;
        public virtual bool Selected { get; set; }
        public bool Focusable { get; set; }
        public bool FocusableInTouchMode { get; set; }
        /// <summary>The one view of the phone that has the focus (keys go to it first).</summary>
        public static View FocusedView { get; private set; }
        public int MinimumHeight { get; private set; }
        public int MinimumWidth { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public Animation Animation { get; private set; }
        public int BackgroundResource { get; private set; }
        public bool DrawingCacheEnabled { get; set; }
        public IBinder WindowToken { get { return new IBinder(); } }
        public Android.Content.Res.Resources Resources { get { return Context.Resources; } }

        /// <summary>True when the view and all its parents are visible.</summary>
        public bool IsShown { get { return Visibility == ViewStates.Visible && (Parent == null || Parent.IsShown); } }

        public int MeasuredHeight { get { return Height; } }

        /// <summary>The view as a bitmap: blank (nothing is drawn on the stand-in phone).</summary>
        public virtual Bitmap DrawingCache { get { return Bitmap.CreateBitmap(Math.Max(Width, 1), Math.Max(Height, 1), Bitmap.Config.Argb8888); } }

        public void SetMinimumHeight(int h) { MinimumHeight = h; }
        public void SetMinimumWidth(int w) { MinimumWidth = w; }
        public virtual void SetPadding(int left, int top, int right, int bottom) { PaddingLeft = left; PaddingTop = top; PaddingRight = right; PaddingBottom = bottom; }
        public bool RequestFocus() { FocusedView = this; return true; }
        public void StartAnimation(Animation animation) { Animation = animation; }
        public virtual void SetBackgroundResource(int resid) { BackgroundResource = resid; }
        public virtual void SetBackgroundColor(Color color) { }
        public bool Post(Action action) { Android.OS.Looper.MainLooper.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { Android.OS.Looper.MainLooper.Post(action, delayMillis); return true; }
        public View RootView { get { View v = this; while (v.Parent != null) v = v.Parent; return v; } }
    }

    /// <summary>The window token a view hands to the input method manager.</summary>
    public class IBinder : Java.Lang.Object { }

    public partial class ViewGroup
    {
        public DescendantFocusability DescendantFocusability { get; set; }

        public virtual void AddView(View child, int index) { AddView(child); }
        public virtual void AddView(View child, LayoutParams p) { child.LayoutParameters = p; AddView(child); }
        public virtual void AddView(View child, int width, int height) { child.LayoutParameters = new LayoutParams(width, height); AddView(child); }


        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }
            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
        }
    }
}

namespace Android.Views
{
    public partial class View
    {
        IOnKeyListener keyListener;

        public void SetOnKeyListener(IOnKeyListener l) { keyListener = l; }

        /// <summary>A view from a layout gets its layout_width and layout_height (match_parent, wrap_content, or a
        /// size in dp or px) as its layout parameters, and its visibility.</summary>
        partial void OnReadAttributes(Android.Util.IAttributeSet attrs)
        {
            string w = attrs.GetAttributeValue(Android.Runtime.AppResources.AndroidNamespace, "layout_width");
            string h = attrs.GetAttributeValue(Android.Runtime.AppResources.AndroidNamespace, "layout_height");
            if (w != null || h != null)
                LayoutParameters = new ViewGroup.LayoutParams(LayoutSize(w), LayoutSize(h));
            string visibility = attrs.GetAttributeValue(Android.Runtime.AppResources.AndroidNamespace, "visibility");
            if (visibility != null)
                Visibility = visibility == "gone" ? ViewStates.Gone : visibility == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
        }

        static int LayoutSize(string v)
        {
            if (v == null || v == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (v == "match_parent" || v == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            float n;
            string num = v.TrimEnd('d', 'i', 'p', 'x', 's');
            if (!float.TryParse(num, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n))
                return ViewGroup.LayoutParams.WrapContent;
            return (int)(v.EndsWith("px") ? n : n * Android.Views.WindowManager.Instance.Metrics.Density);
        }

        /// <summary>A key pressed while the view has focus: its key listener gets it first.</summary>
        public virtual bool DispatchKeyEvent(KeyEvent e) { return keyListener != null && keyListener.OnKey(this, e.KeyCode, e); }

        public interface IOnKeyListener : Android.Runtime.IJavaObject
        {
            bool OnKey(View v, Keycode keyCode, KeyEvent e);
        }
    }
}
