/*
 * One page of the home screen's picture strip: the start picture of its position.
 */
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Prilavex.Android.Fragments
{
    public class ImagePagerFragment : BaseFragment
    {
        private static readonly int[] Images =
        {
            Resource.Drawable.start_image1, Resource.Drawable.start_image2, Resource.Drawable.start_image3,
            Resource.Drawable.start_image4, Resource.Drawable.start_image5, Resource.Drawable.start_image6
        };

        private readonly int position;
        private ImageView _image;

        public ImagePagerFragment() { }

        public ImagePagerFragment(int position)
        {
            this.position = position;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.view_imagepager, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.HomeImage, out _image);
            _image.SetImageResource(Images[position % Images.Length]);
        }
    }
}
