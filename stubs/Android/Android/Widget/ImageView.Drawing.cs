// Stand-in of Android.Widget.ImageView (more of it): its drawing cache is its picture (the bitmap or file it was
// given, else its drawable resource), scaled to the view's size, so that code can read the pixels it shows.
using Android.Graphics;

namespace Android.Widget
{
    public partial class ImageView
    {
        /// <summary>The bitmap or file shown, when the image was set by one.</summary>
        public Android.Graphics.Bitmap ImageBitmap { get; private set; }
        public Android.Net.Uri ImageUri { get; private set; }
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { ImageBitmap = bm; ImageUri = null; ImageResource = 0; }
        public void SetImageURI(Android.Net.Uri uri) { ImageUri = uri; ImageBitmap = null; ImageResource = 0; }

        public override Bitmap DrawingCache
        {
            get
            {
                var picture = ImageBitmap
                    ?? (ImageUri != null ? BitmapFactory.DecodeFile(ImageUri.Path) : null)
                    ?? (ImageResource != 0 ? BitmapFactory.DecodeResource(Resources, ImageResource) : null);
                if (picture == null)
                    return base.DrawingCache;
                var screen = Android.Views.WindowManager.Instance.Metrics;
                int w = Size(LayoutParameters == null ? 0 : LayoutParameters.Width, Width, picture.Width, screen.WidthPixels);
                int h = Size(LayoutParameters == null ? 0 : LayoutParameters.Height, Height, picture.Height, screen.HeightPixels);
                return w == picture.Width && h == picture.Height ? picture : Bitmap.CreateScaledBitmap(picture, w, h, true);
            }
        }

        /// <summary>A size in pixels; match_parent is the screen's, wrap_content the picture's.</summary>
        static int Size(int param, int laidOut, int picture, int screen)
        {
            return param > 0 ? param : laidOut > 0 ? laidOut : param == Android.Views.ViewGroup.LayoutParams.MatchParent ? screen : picture;
        }
    }
}
