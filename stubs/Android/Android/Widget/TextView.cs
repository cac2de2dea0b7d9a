// Stand-in of Android.Widget.TextView and ImageView: a text, and a picture named by its resource id.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView : View
    {
        string text = "";

        public enum BufferType { Normal, Spannable, Editable }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public void SetText(Java.Lang.ICharSequence text, BufferType type) { TextFormatted = text; }

        protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            var value = attrs == null ? null : attrs.GetAttributeValue(AppResources.AndroidNamespace, "text");
            if (value != null)
                Text = AppResources.Text(value);
        }

        public string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get { return new Java.Lang.String(text); }
            set { Text = value == null ? null : value.ToString(); }
        }
    }

    public partial class ImageView : View
    {
        protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ImageView(Context context) : base(context) { }

        public ImageView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public ImageView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            int src = attrs == null ? 0 : attrs.GetAttributeResourceValue(AppResources.AndroidNamespace, "src", 0);
            if (src != 0)
                SetImageResource(src);
        }

        /// <summary>The drawable resource shown, 0 for none.</summary>
        internal int ImageResource { get; private set; }

        /// <summary>As on a phone, the resource replaces a bitmap or file shown before.</summary>
        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            ImageBitmap = null;
            ImageUri = null;
        }
    }
}
