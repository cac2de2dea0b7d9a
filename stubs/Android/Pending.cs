// Temporary: minimal stand-ins of members owned by issues 4/5 that main does not hold yet. Delete each when it lands.
using Android.Content;
using Android.Util;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}

namespace Android.Widget
{
    public partial class TextView
    {
        public enum BufferType { Normal, Spannable, Editable }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public void SetText(Java.Lang.ICharSequence text, BufferType type) { TextFormatted = text; }
    }

    public partial class ImageView
    {
        /// <summary>The bitmap or file shown, when the image was set by one.</summary>
        public Android.Graphics.Bitmap ImageBitmap { get; private set; }
        public Android.Net.Uri ImageUri { get; private set; }
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { ImageBitmap = bm; }
        public void SetImageURI(Android.Net.Uri uri) { ImageUri = uri; }
    }
}
