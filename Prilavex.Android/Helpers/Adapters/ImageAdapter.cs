/*
 * Supplies a pager with a fixed six pages, each an ImagePagerFragment built for its page position.
 * Through the FragmentStatePagerAdapter base, GetItem creates pages when they are needed, and
 * off-screen pages can be destroyed with their state saved.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;

using Java.Lang;

using Prilavex.Android.Fragments;
using Prilavex.Model;
using Prilavex.Android.Helpers.ControllsModel;
using Android.Graphics.Drawables;
using Android.Content.Res;

namespace Prilavex.Android.Helpers.Adapters
{
    public class ImageAdapter : FragmentStatePagerAdapter
    {

        public ImageAdapter(FragmentManager fragmentManager) : base(fragmentManager)
        {
        }

        public override int Count
        {
            get
            {
                return 6;
            }
        }

        public override Fragment GetItem(int position)
        {
            return new ImagePagerFragment(position);
        }


    }
}
