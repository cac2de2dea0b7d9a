// Stand-in members the app (002) calls that the Android stand-in had not yet: Bundle's long values, the
// application as every context's ApplicationContext (BaseActivity and BaseFragment cast it to the app's class),
// and the layout parameters of views made from layout XML.
namespace Android.OS
{
    public partial class Bundle
    {
        public void PutLong(string key, long value) { values[key] = value; }
        public long GetLong(string key) { object v; return values.TryGetValue(key, out v) && v is long l ? l : 0; }
    }
}

namespace Android.App
{
    public partial class Application
    {
        public override Android.Content.Context ApplicationContext { get { return this; } }
    }
}

namespace Android.Views
{
    public partial class View
    {
        /// <summary>A view made from layout XML gets its layout parameters (the app's Pager sizes itself through them).</summary>
        partial void OnReadAttributes(Android.Util.IAttributeSet attrs)
        {
            string width = attrs.GetAttributeValue(Android.Runtime.AppResources.AndroidNamespace, "layout_width");
            string height = attrs.GetAttributeValue(Android.Runtime.AppResources.AndroidNamespace, "layout_height");
            if (width != null || height != null)
                LayoutParameters = new ViewGroup.LayoutParams(LayoutSize(width), LayoutSize(height));
        }

        int LayoutSize(string value)
        {
            if (value == null || value == "wrap_content")
                return ViewGroup.LayoutParams.WrapContent;
            if (value == "match_parent" || value == "fill_parent")
                return ViewGroup.LayoutParams.MatchParent;
            float n;
            float.TryParse(value.TrimEnd('d', 'i', 'p', 'x', 's'), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out n);
            return (int)(value.EndsWith("px") ? n : n * Context.Resources.DisplayMetrics.Density);
        }
    }
}
