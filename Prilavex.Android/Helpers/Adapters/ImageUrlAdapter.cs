/*
 * Supplies a pager with one page per image URL. Each page is an ImageUrlPagerFragment given its
 * URL, the route id and its position. The list reference is kept as passed, so Count reflects its
 * size at the moment the pager asks.
 */
using System.Collections.Generic;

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
    public class ImageUrlAdapter : FragmentStatePagerAdapter
    {
        List<string> urls;
        string routeid;

        public ImageUrlAdapter(FragmentManager fragmentManager, List<string> urls, string RouteId)
            : base(fragmentManager)
        {
            this.urls = urls;
            routeid = RouteId;
        }

        public override int Count
        {
            get
            {
                // A null list yields zero pages, so the pager requests no fragments from GetItem.
                if (urls != null)
                {
                    return urls.Count;
                }

                return 0;
            }
        }

        public override Fragment GetItem(int position)
        {
            return new ImageUrlPagerFragment(urls[position], routeid, position);
        }
    }
}
