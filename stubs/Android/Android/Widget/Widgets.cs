// Stand-in of the Android.Widget views the app uses (layouts, buttons, edit text, check/toggle buttons,
// progress bar, scroll view): plain view objects that keep their state; nothing is drawn.
using System;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context) { }
        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public FrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height) { Gravity = gravity; }
            public GravityFlags Gravity { get; set; }
        }
    }

    public enum LayoutRules { LeftOf = 0, RightOf = 1, CenterInParent = 13 }

    public partial class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : base(context) { }
        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public RelativeLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            readonly int[] rules = new int[16];
            public LayoutParams(int width, int height) : base(width, height) { }
            public LayoutParams(ViewGroup.LayoutParams source) : base(source == null ? WrapContent : source.Width, source == null ? WrapContent : source.Height) { }
            public void AddRule(LayoutRules verb) { rules[(int)verb] = -1; }
            public void AddRule(LayoutRules verb, int anchor) { rules[(int)verb] = anchor; }
            public int[] GetRules() { return rules; }
        }

        /// <summary>Children get RelativeLayout parameters, as the real layout gives them.</summary>
        public override void AddView(View child)
        {
            if (!(child.LayoutParameters is LayoutParams))
                child.LayoutParameters = new LayoutParams(child.LayoutParameters);
            base.AddView(child);
        }
    }

    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context) { }
        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public partial class Button : TextView
    {
        public Button(Context context) : base(context) { }
        public Button(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public Button(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public partial class EditText : TextView
    {
        public EditText(Context context) : base(context) { }
        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public EditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public partial class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context) { }
        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public abstract partial class CompoundButton : Button
    {
        bool isChecked;
        IOnCheckedChangeListener listener;

        protected CompoundButton(Context context) : base(context) { }
        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected CompoundButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (listener != null)
                    listener.OnCheckedChanged(this, value);
                if (CheckedChange != null)
                    CheckedChange(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle() { Checked = !Checked; }
        public override bool PerformClick() { Toggle(); base.PerformClick(); return true; }
        public void SetOnCheckedChangeListener(IOnCheckedChangeListener l) { listener = l; }

        public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) { IsChecked = isChecked; }
            public bool IsChecked { get; private set; }
        }
    }

    public partial class ToggleButton : CompoundButton
    {
        public ToggleButton(Context context) : base(context) { }
        public ToggleButton(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ToggleButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
    }

    public partial class ProgressBar : View
    {
        public ProgressBar(Context context) : base(context) { }
        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ProgressBar(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
        public int Progress { get; set; }
    }

    public enum ToastLength { Short = 0, Long = 1 }

    /// <summary>A short message; each shown toast's text is kept in Shown until the device runner reads it.</summary>
    public partial class Toast : Java.Lang.Object
    {
        public static readonly System.Collections.Generic.List<string> Shown = new System.Collections.Generic.List<string>();
        readonly string text;
        Toast(string text) { this.text = text; }
        public static Toast MakeText(Context context, string text, ToastLength duration) { return new Toast(text); }
        public static Toast MakeText(Context context, int resId, ToastLength duration) { return new Toast(context.Resources.GetString(resId)); }
        public void Show() { lock (Shown) Shown.Add(text); }
    }
}
