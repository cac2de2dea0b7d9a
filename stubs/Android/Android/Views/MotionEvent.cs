// Stand-in of Android.Views.MotionEvent: one touch event, in the coordinates of the view it is given to.
namespace Android.Views
{
    public enum MotionEventActions
    {
        Down = 0, Up = 1, Move = 2, Cancel = 3, Outside = 4, Mask = 255
    }

    public enum MetaKeyStates
    {
        None = 0
    }

    public sealed partial class MotionEvent : Java.Lang.Object
    {
        float x, y, offsetX, offsetY;

        MotionEvent() { }

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState)
        {
            return new MotionEvent { DownTime = downTime, EventTime = eventTime, Action = action, x = x, y = y };
        }

        public static MotionEvent Obtain(MotionEvent other)
        {
            return (MotionEvent)other.MemberwiseClone();
        }

        public MotionEventActions Action { get; set; }
        public MotionEventActions ActionMasked { get { return Action & MotionEventActions.Mask; } }
        public long DownTime { get; private set; }
        public long EventTime { get; private set; }

        public float GetX() { return x; }
        public float GetY() { return y; }
        public float X { get { return x; } }
        public float Y { get { return y; } }
        public float RawX { get { return x + offsetX; } }
        public float RawY { get { return y + offsetY; } }

        public void OffsetLocation(float deltaX, float deltaY)
        {
            x += deltaX; y += deltaY;
            offsetX -= deltaX; offsetY -= deltaY;
        }

        public void SetLocation(float x, float y)
        {
            OffsetLocation(x - this.x, y - this.y);
        }

        public void Recycle() { }
    }
}
