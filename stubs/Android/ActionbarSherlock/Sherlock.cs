// Stand-in of ActionBarSherlock (ActionbarSherlock.App): its fragment and fragment activity are the support
// library's, as the action bar itself is not drawn on the stand-in phone.
namespace ActionbarSherlock.App
{
    public partial class SherlockFragment : Android.Support.V4.App.Fragment
    {
    }

    public partial class SherlockFragmentActivity : Android.Support.V4.App.FragmentActivity
    {
    }
}
