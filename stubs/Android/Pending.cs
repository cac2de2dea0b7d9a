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
