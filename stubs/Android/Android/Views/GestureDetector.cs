// Stand-in of Android.Views.GestureDetector: turns a stream of touch events into down, tap, scroll,
// fling and long-press gestures for its listener.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Views
{
    public partial class GestureDetector : Java.Lang.Object
    {
        public interface IOnGestureListener : IJavaObject
        {
            bool OnDown(MotionEvent e);
            bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY);
            void OnLongPress(MotionEvent e);
            bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY);
            void OnShowPress(MotionEvent e);
            bool OnSingleTapUp(MotionEvent e);
        }

        /// <summary>Pixels a touch may wander before it counts as a scroll.</summary>
        public const int TouchSlop = 8;
        /// <summary>Pixels per second a lift must reach to count as a fling.</summary>
        public const int MinimumFlingVelocity = 50;
        /// <summary>Milliseconds a still touch must last to count as a long press.</summary>
        public const int LongPressTimeout = 500;

        readonly IOnGestureListener listener;
        MotionEvent down;
        float lastX, lastY;
        bool scrolling, longPressed;

        public GestureDetector(IOnGestureListener listener) : this(null, listener) { }

        public GestureDetector(Context context, IOnGestureListener listener)
        {
            if (listener == null)
                throw new ArgumentNullException("listener", "OnGestureListener must not be null");
            this.listener = listener;
            IsLongpressEnabled = true;
        }

        public bool IsLongpressEnabled { get; set; }

        public virtual bool OnTouchEvent(MotionEvent e)
        {
            switch (e.ActionMasked)
            {
                case MotionEventActions.Down:
                    down = MotionEvent.Obtain(e);
                    lastX = e.GetX(); lastY = e.GetY();
                    scrolling = longPressed = false;
                    return listener.OnDown(e);
                case MotionEventActions.Move:
                    if (down == null || longPressed)
                        return false;
                    if (!scrolling)
                    {
                        if (Math.Abs(e.GetX() - down.GetX()) > TouchSlop || Math.Abs(e.GetY() - down.GetY()) > TouchSlop)
                            scrolling = true;
                        else if (LongPress(e))
                            return false;
                    }
                    if (!scrolling)
                        return false;
                    bool handled = listener.OnScroll(down, e, lastX - e.GetX(), lastY - e.GetY());
                    lastX = e.GetX(); lastY = e.GetY();
                    return handled;
                case MotionEventActions.Up:
                    if (down == null || longPressed)
                        return Reset(false);
                    if (!scrolling)
                        return Reset(LongPress(e) ? false : listener.OnSingleTapUp(e));
                    float seconds = Math.Max(1, e.EventTime - down.EventTime) / 1000f;
                    float vx = (e.GetX() - down.GetX()) / seconds, vy = (e.GetY() - down.GetY()) / seconds;
                    if (Math.Abs(vx) > MinimumFlingVelocity || Math.Abs(vy) > MinimumFlingVelocity)
                        return Reset(listener.OnFling(down, e, vx, vy));
                    return Reset(false);
                case MotionEventActions.Cancel:
                    return Reset(false);
            }
            return false;
        }

        bool LongPress(MotionEvent e)
        {
            if (!IsLongpressEnabled || e.EventTime - down.EventTime < LongPressTimeout)
                return false;
            longPressed = true;
            listener.OnLongPress(down);
            return true;
        }

        bool Reset(bool handled)
        {
            down = null;
            scrolling = longPressed = false;
            return handled;
        }
    }
}
