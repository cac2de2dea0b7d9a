// Stand-in of Android.Widget.ImageView (more of it): its drawing cache is its picture (the bitmap or file it was
// given, else its drawable resource), scaled to the view's size, so that code can read the pixels it shows.
using Android.Graphics;

namespace Android.Widget
{
    public partial class ImageView
    {
        public override Bitmap DrawingCache
        {
            get
            {
                var picture = ImageBitmap
                    ?? (ImageUri != null ? BitmapFactory.DecodeFile(ImageUri.Path) : null)
                    ?? (ImageResource != 0 ? BitmapFactory.DecodeResource(Resources, ImageResource) : null);
                if (picture == null)
                    return base.DrawingCache;
                int w = LayoutParameters != null && LayoutParameters.Width > 0 ? LayoutParameters.Width : Width > 0 ? Width : picture.Width;
                int h = LayoutParameters != null && LayoutParameters.Height > 0 ? LayoutParameters.Height : Height > 0 ? Height : picture.Height;
                return w == picture.Width && h == picture.Height ? picture : Bitmap.CreateScaledBitmap(picture, w, h, true);
            }
        }
    }
}
