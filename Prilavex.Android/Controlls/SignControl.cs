/*
 * A route sign showing the title of a route point.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Prilavex.Android.Controlls
{
    public class SignControl : LinearLayout
    {
        readonly TextView title;

        public SignControl(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.view_sign, this, true);
            title = FindViewById<TextView>(Resource.Id.sign_title);
        }

        public string Text
        {
            get { return title.Text; }
            set { title.Text = value; }
        }
    }
}
