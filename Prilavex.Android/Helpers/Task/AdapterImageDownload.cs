/*
 * Supplies a route image for a list row. It first looks for a cached file path in preferences, and
 * otherwise downloads the constructor's URL, writes the image as a JPEG file and records its path.
 * On the UI thread it sets the file's Uri on an ImageView held only weakly, unless the row has
 * since been bound to another position.
 */
using System;
using Android.Net;
using Android.OS;
using Android.Widget;
using Prilavex.Android.Fragments;
using Java.IO;
using System.IO;
using Java.Lang;
using Prilavex.Android.Helpers.ControllsModel;
using Android.Graphics;
using Java.Net;
using Android.Content;

namespace Prilavex.Android.Helpers.Task
{
	public class AdapterImageDownload : global::Android.OS.AsyncTask<string, object, global::Android.Net.Uri>
    {
        /// <summary>
        /// The ImageView is held through a WeakReference so a pending download does not keep the
        /// view alive.
        /// </summary>
        readonly WeakReference bmImage;
        readonly string routeId;
        readonly BaseFragment baseFragment;
        private int position = 0;
        private bool checkposition = false;
	    private ViewHolder _viewholder;
	    private string urldisplay;
	    private string key;
	    private string imagePath;

        /// <summary>
        /// Position is kept only when checkposition is true. Otherwise it stays 0 and is not
        /// compared later.
        /// </summary>
        public AdapterImageDownload(ImageView bmImage, string RouteId, BaseFragment baseFragment,string url, bool checkposition = false, int position = 0, ViewHolder viewholder=null)
        {
            this.bmImage = new WeakReference(bmImage);
            this.routeId = RouteId;
            this.baseFragment = baseFragment;
            this.checkposition = checkposition;
            if (checkposition)
            {
                this.position = position;
            }
            _viewholder = viewholder;
	        urldisplay = url;
        }

        /// <summary>
        /// Any exception during the background dispatch yields a null result.
        /// </summary>
        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            try
            {
                native_parms = new Java.Lang.Object[]{};
                return base.DoInBackground(native_parms);
            }
            catch
            {
                return null;
            }
        }

        protected override global::Android.Net.Uri RunInBackground(params string[] url)
        {
            // For route 42, the key is "icon_route_42". It serves as both the preference key and
            // the name passed to FileHelper for the file path.
            key = "icon_route_" + routeId;
            try
            {
                imagePath = baseFragment.PreferencesManager.GetImagePath(key);                
            }
            catch
            {
                return null;
            }

            // Only a missing path triggers a download. A cached path is turned straight into a
            // Uri.
            if (string.IsNullOrEmpty(imagePath))
            {
                Bitmap bitmap = null;
                try
                {
                    imagePath = FileHelper.GetFullPath(key, baseFragment.Activity);

                    using (var stream = new URL(urldisplay).OpenStream())
                    {
                        bitmap = BitmapFactory.DecodeStream(stream);

                        using (var fileOutputStream = System.IO.File.Create(imagePath))
                        {
                            // The decoded bitmap is written as JPEG at quality 85, so the display
                            // step reads from this file rather than from the bitmap.
                            bitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, fileOutputStream);
                        }
                    }

                    // The path is recorded only while the fragment is still attached to an
                    // activity. The file has already been written either way.
                    if (baseFragment.Activity != null)
                    {
                        baseFragment.PreferencesManager.SetImagePath(key, imagePath);
                    }

                    if (bitmap != null)
                    {
                        bitmap.Recycle();
                        bitmap.Dispose();
                        bitmap = null;
                    }
                }
                catch(System.Exception)
                {
                    return null;
                }
            }
            return global::Android.Net.Uri.FromFile(new Java.IO.File(imagePath));
        }
		
        protected override void OnPostExecute(global::Android.Net.Uri result)
        {
            // With checkposition false, the image is applied unconditionally. With it true, a task
            // started for position 3 whose holder now shows position 10 is skipped, so the row
            // keeps its placeholder.
            if (!checkposition || position == _viewholder.Position)
            {
                if (result != null && bmImage != null && bmImage.Target != null)
                {
                    try
                    {
                        var imageView = (bmImage.Target as ImageView);
                        // A collected or missing view is skipped, and exceptions while setting the
                        // image are swallowed.
                        if (imageView != null && bmImage.IsAlive)
                        {
                            imageView.SetImageURI(result);
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
            }
        }
    }
}
