// Stand-in of the support library v4 FragmentActivity: an activity whose SupportFragmentManager follows its lifecycle;
// the back key pops the fragment back stack before it finishes the activity.
using Android.OS;

namespace Android.Support.V4.App
{
    public partial class FragmentActivity : Android.App.Activity
    {
        FragmentManager manager;

        public FragmentManager SupportFragmentManager { get { return manager ?? (manager = new FragmentManager(this, null)); } }

        internal override void Dispatch(int state) { SupportFragmentManager.MoveAll(state); }

        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                Finish();
        }
    }
}
