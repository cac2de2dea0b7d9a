/*
 * A scroll view whose scrolling can be switched off, so that a view inside it (the picture strip)
 * gets the touches.
 */
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Prilavex.Android.Controlls
{
    public class LockableScrollView : ScrollView
    {
        public LockableScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Scrollable = true;
        }

        public bool Scrollable { get; set; }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return Scrollable && base.OnTouchEvent(e);
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return Scrollable && base.OnInterceptTouchEvent(ev);
        }
    }
}
