// Stand-in of Android.Widget.LinearLayout: a view group that lays its children out in a row or column.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
        public LinearLayout(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}
