// Stand-in of the support library v4 FragmentActivity: an activity whose SupportFragmentManager follows its lifecycle;
// the back key pops the fragment back stack before it finishes the activity.
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class FragmentActivity : Android.App.Activity, LayoutInflater.IFactory
    {
        FragmentManager manager;

        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this, null)); } }

        internal override void Dispatch(int state) { SupportFragmentManager.MoveAll(state); }

        /// <summary>The layout inflater asks the activity for each tag: a &lt;fragment&gt; becomes its fragment's view.</summary>
        public virtual global::Android.Views.View OnCreateView(string name, Android.Content.Context context, Android.Util.IAttributeSet attrs)
        {
            if (name != "fragment")
                return null;
            const string ns = AppResources.AndroidNamespace;
            string cls = attrs.GetAttributeValue(null, "class") ?? attrs.GetAttributeValue(ns, "name");
            return FragmentManager.CreateFromLayout(context, cls, attrs.GetAttributeValue(ns, "tag"), attrs.GetAttributeResourceValue(ns, "id", 0), null);
        }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                Finish();
        }
    }
}
