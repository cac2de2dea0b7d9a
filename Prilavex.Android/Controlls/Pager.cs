/*
 * Page indicator that builds one square button per page, drawn with the pager drawable, and marks
 * the current page through the buttons' Selected state. Initialize must run before Select; it
 * removes any earlier buttons, and with fewer than two pages it leaves the strip empty.
 */
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;

namespace Prilavex.Android.Controlls
{
    public class Pager : LinearLayout
    {
        Button[] buttons;
        Button Selected;

        public Pager(Context context, IAttributeSet attrs) : base(context, attrs) // Deze nodig voor gebruik in XML
        {
        }

        public void Initialize(int count, int size)
        {
            this.RemoveAllViews();
            
            if (count < 2)
                return;
            
            // Requires LayoutParameters to be set already, as when inflated from XML. Example:
            // size 20 gives height 40, holding a 10 top margin, a 20 button and 10 to spare.
            LayoutParameters.Height = size * 2;

            // Create buttons
            buttons = new Button[count];

            for (int x = 0; x < count; x++)
            {
                buttons[x] = new Button(Context);
                buttons[x].SetBackgroundResource(Resource.Drawable.pager);
                
                buttons[x].LayoutParameters = new LinearLayout.LayoutParams(size, size);

                ((LinearLayout.LayoutParams)buttons[x].LayoutParameters).TopMargin = size/2;
                ((LinearLayout.LayoutParams)buttons[x].LayoutParameters).LeftMargin = size / 2;
                ((LinearLayout.LayoutParams)buttons[x].LayoutParameters).RightMargin = size / 2;

                AddView(buttons[x]);
            }

            // The first page starts out selected.
            buttons[0].Selected = true;
            Selected = buttons[0];
        }

        /* i begint bij 0 * */
        public void Select(int i)
        {
            // Clearing the previous button first keeps exactly one indicator selected; an i
            // outside 0 to count-1 throws IndexOutOfRangeException.
            if (Selected != null)
                Selected.Selected = false;

            buttons[i].Selected = true;
            Selected = buttons[i];
        }

    }
}
