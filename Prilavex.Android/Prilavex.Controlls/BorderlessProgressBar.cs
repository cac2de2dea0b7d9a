/*
 * Shows a modal dialog styled with ProgressBarStyle that holds an inflated spinner. Neither a
 * touch outside nor the back key dismisses it, so the caller must close it through Dismiss.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilavex.Android;

namespace Prilavex.Controlls
{
	public class BorderlessProgressBar : Dialog
    {
		public BorderlessProgressBar(Context context) : base(context, Resource.Style.ProgressBarStyle)
		{
			SetCanceledOnTouchOutside(false);
			SetCancelable(false);
			var progressBar = (ProgressBar)LayoutInflater.From(context).Inflate(Resource.Layout.MyProgressBar, null);
			AddContentView(progressBar, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
		}
		/// <summary>
		/// Creates, displays and returns the dialog so the caller can keep the reference and
		/// dismiss it later.
		/// </summary>
		public static BorderlessProgressBar Show(Context context)
        {
			BorderlessProgressBar bar = new BorderlessProgressBar(context);
			bar.SetCanceledOnTouchOutside(false);
			bar.SetCancelable(false);
			// The constructor has added the spinner already.
			bar.Show();
			return bar;
        }
    }
}
