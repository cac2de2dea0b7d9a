/*
 * A popup with a turning progress bar, shown over a screen while it waits.
 */
using Android.Content;
using Android.Views;
using Android.Widget;

namespace Prilavex.Android.Controlls
{
    public class PopupProgressBar : PopupWindow
    {
        public PopupProgressBar(Context context)
            : base(LayoutInflater.From(context).Inflate(Resource.Layout.view_progressbar, null), ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent, false)
        {
        }
    }
}
