/*
 * One page of a route's picture strip: the picture at url, read from the copy saved for the route
 * when there is one, else downloaded.
 */
using System.IO;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Helpers.Task;

namespace Prilavex.Android.Fragments
{
    public class ImageUrlPagerFragment : BaseFragment
    {
        private readonly string url;
        private readonly string routeId;
        private readonly int position;
        private ImageView _image;

        public ImageUrlPagerFragment() { }

        public ImageUrlPagerFragment(string url, string routeId, int position)
        {
            this.url = url;
            this.routeId = routeId;
            this.position = position;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.view_imagepager, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.HomeImage, out _image);

            // The same key as ImageHelper.LoadImage saves the route's pictures under.
            string path = PreferencesManager.GetImagePath("icon_route_" + routeId + "_" + position);
            if (!string.IsNullOrEmpty(path) && File.Exists(path))
            {
                _image.SetImageBitmap(BitmapFactory.DecodeFile(path));
            }
            else if (!string.IsNullOrEmpty(url))
            {
                CurrentTask = new ImageDownload(this, _image);
                CurrentTask.Execute(url);
            }
        }
    }
}
