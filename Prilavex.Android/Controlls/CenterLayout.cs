/*
 * After each layout pass, centres the FontTextView child when the other children leave room for
 * it, and otherwise anchors it between them. The non-FontTextView child at index 0 is taken as the
 * left neighbour and the last other one as the right neighbour. The choice compares summed child
 * widths and horizontal margins against the layout's own width.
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
    public class CenterLayout : RelativeLayout
    {
        bool initialize = false;

        public CenterLayout(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CenterLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        void Initialize()
        {
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
            float totalWidth = 0f;
            View child;

            View todayView = null;
            View tv1 = null;
            View tv2 = null;
            View tv3 = null;

            for (int x = 0; x < ChildCount; x++)
            {
                child = GetChildAt(x);
                // Every child's width and both horizontal margins are added here.
                totalWidth += child.Width; totalWidth += ((RelativeLayout.LayoutParams)child.LayoutParameters).RightMargin; totalWidth += ((RelativeLayout.LayoutParams)child.LayoutParameters).LeftMargin;

                int[] anchors = ((RelativeLayout.LayoutParams)child.LayoutParameters).GetRules();

				if (child is Prilavex.Controlls.FontTextView)
				{ todayView = child; }
				else
				{
					// Non-FontTextView children are added a second time, so their width and
					// margins count double. Example: a label 100 wide with two side views 80 wide
					// and no margins gives 100 + 2 × 160 = 420, which exceeds a width of 400.
					totalWidth += child.Width;
					totalWidth += ((RelativeLayout.LayoutParams)child.LayoutParameters).RightMargin;
					totalWidth += ((RelativeLayout.LayoutParams)child.LayoutParameters).LeftMargin;

					if (x == 0)
					{ tv3 = child; }
					else { tv1 = child; }
				}
            }

            // On overflow the label sits right of the first child and left of the other, so it
            // fills the gap between them.
            if (totalWidth > Width)
            {
                if (tv1 != null && todayView != null)
                ((RelativeLayout.LayoutParams)todayView.LayoutParameters).AddRule(LayoutRules.LeftOf, tv1.Id);
                if (tv3 != null && todayView != null)
                ((RelativeLayout.LayoutParams)todayView.LayoutParameters).AddRule(LayoutRules.RightOf, tv3.Id);
            }
            else
            {
                // A subject of 0 removes the LeftOf and RightOf anchors before centring. The
                // changed rules are read when the layout is next measured, since nothing here
                // requests a new layout.
                if (todayView != null)
                {
                    ((RelativeLayout.LayoutParams)todayView.LayoutParameters).AddRule(LayoutRules.RightOf, 0);
                    ((RelativeLayout.LayoutParams)todayView.LayoutParameters).AddRule(LayoutRules.LeftOf, 0);
                    ((RelativeLayout.LayoutParams)todayView.LayoutParameters).AddRule(LayoutRules.CenterInParent);
                }
            }
        }

        /// <summary>
        /// Disposes the managed wrapper of each child without removing the child from the layout.
        /// </summary>
        public void OnDestroy()
        {
            View child;
            for (int x = 0; x < ChildCount; x++)
            {
                child = GetChildAt(x);
				child.Dispose();
            }
        }
    }
}
