// Stand-in of Android.Widget.LinearLayout: a view group that lays its children out in a row or column.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
    }
}
