/*
 * A text view that layouts give a font by name (attribute FontName); CenterLayout centres it
 * between its other children.
 */
using Android.Content;
using Android.Util;
using Android.Widget;

namespace Prilavex.Controlls
{
	public class FontTextView : TextView
	{
		public FontTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}
}
