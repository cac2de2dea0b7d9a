/*
 * Downloads each image in a route's URL list into a local JPEG file and records its path in the
 * fragment's preferences. Any image whose key already has a stored path is skipped, so repeated
 * calls reuse earlier downloads. Download and save errors are swallowed per image, so the other
 * URLs are still processed.
 */
using System;
using Java.Net;
using System.IO;
using Android.Graphics;
using System.Collections.Generic;
using Prilavex.Android.Fragments;

namespace Prilavex.Android.Helpers
{
    public class ImageHelper
    {
        public ImageHelper()
        {
        }

        public static void LoadImage(List<string> url, string routeId, BaseFragment baseFragment)
        {
            for (int i = 0; i < url.Count; i++)
            {
                // The key depends on the list position, so the second URL of route "7" is stored
                // under "icon_route_7_1"; reordering the list maps images to different files.
                string key = "icon_route_" + routeId + "_" + i;
                string pathToImage = baseFragment.PreferencesManager.GetImagePath(key);
                // Only keys without a stored path are downloaded.
                if (string.IsNullOrEmpty(pathToImage))
                {
                    pathToImage = Prilavex.Android.Helpers.FileHelper.GetFullPath(key, baseFragment.Activity);

                    Bitmap imageBitmap = null;
                    try
                    {

                        using (var webStream = new URL(url[i]).OpenStream())
                        {
                            imageBitmap = BitmapFactory.DecodeStream(webStream);

                            using (var stream = File.Create(pathToImage))
                            {
                                // The decoded image is re-encoded as JPEG at quality 85, whatever
                                // its source format.
                                imageBitmap.Compress(Bitmap.CompressFormat.Jpeg, 85, stream);
                            }
                        }
                        // Only a saved image is remembered, so a failed one is fetched again next time.
                        baseFragment.PreferencesManager.SetImagePath(key, pathToImage);
                    }
                    catch (Exception e)
                    {
                        
                    }


                    // The bitmap is released whether saving succeeded or threw after decoding,
                    // freeing its native memory before the next URL.
                    if (imageBitmap != null)
                    {
                        imageBitmap.Recycle();
                        imageBitmap.Dispose();
                        imageBitmap = null;
                    }
                }


            }
        }
    }
}
