/*
 * Downloads one image from a URL and shows it in an ImageView. The constructor accepts only an
 * ImageUrlPagerFragment. DoInBackground opens the URL and decodes the stream into a bitmap, and
 * OnPostExecute hands that bitmap to the view.
 */
using System;
using Android.Widget;
using Android.Graphics;
using Android.Util;
using Java.Net;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers.Task
{
	public class ImageDownload : SuperAsyncTask<object, object, object>
	{
		private readonly ImageView bmImage;
		private readonly ImageUrlPagerFragment fragment;
		
		public ImageDownload (BaseFragment fragment, ImageView bmImage):base(fragment)
		{
			this.bmImage = bmImage;
			this.fragment = fragment as ImageUrlPagerFragment;
			
			// Any other fragment type, and null, is rejected with InvalidOperationException.
			if (this.fragment == null) {
				throw new InvalidOperationException();
			}
		}

	/// <summary>
        /// Do long running background task.
        /// </summary>        
        protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] url)
        {
			// The first parameter is the image address; any further parameters are ignored.
			string imageUrl = Convert.ToString (url[0]);
			
			Bitmap bm = null;
			try	{
				using (var inputStream = new URL(imageUrl).OpenStream())
					bm = BitmapFactory.DecodeStream (inputStream);	
			} catch (Exception e) {
				// The failure is logged and bm stays null, so null is what reaches SetImageBitmap.
				Log.Error("ImageDownload", e.Message);
			}
			
			return bm;
		}
	
		/// <summary>
        /// Do some after execute stuff.
        /// </summary>
        protected override void OnAfterExecute()
        {
           
        }
		
	    protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
								
			bmImage.SetImageBitmap ((Bitmap)result);	
		}
	}
}
