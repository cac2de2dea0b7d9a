/*
 * A star button that shows whether the route or point is a favourite.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Prilavex.Android.Controlls
{
    public class FavoriteButton : ImageButton
    {
        bool isChecked;

        public FavoriteButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            IsChecked = false;
        }

        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                SetImageResource(value ? Resource.Drawable.favorite_on_star : Resource.Drawable.favorite_off_star);
            }
        }
    }
}
