// Stand-in of the Java class com.selvanor.android.dslv.DragSortListView (the Java library is not here): a list
// whose rows can be dragged to another place or removed. While a row is dragged, the float view that the float
// view manager makes follows the finger; on the drop the adapter (the list's drag-sort listener) is told to move
// the row, and on a removal to remove it.
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Jvm.Dslv
{
    [JavaClass("com/selvanor/android/dslv/DragSortListView")]
    public class DragSortListView : JavaInstance
    {
        public const int DragPosX = 0x1, DragNegX = 0x2, DragPosY = 0x4, DragNegY = 0x8;

        [JavaClass("com/selvanor/android/dslv/DragSortListView$FloatViewManager")]
        public interface IFloatViewManager { }

        /// <summary>Java's DragSortListener: told of drops (drop(int, int)) and removals (remove(int)).</summary>
        [JavaClass("com/selvanor/android/dslv/DragSortListView$DragSortListener")]
        public interface IDragSortListener { }

        readonly Context context;
        readonly IAttributeSet attrs;
        object floatViewManager;
        bool dragEnabled = true;
        View floatView;
        int srcPos = -1, floatPos, dragFlags, deltaX, deltaY;

        public DragSortListView(Context context, IAttributeSet attrs)
        {
            this.context = context;
            this.attrs = attrs;
        }

        protected override void OnAttached(Java.Lang.Object peer)
        {
            var view = peer as View;
            if (view != null)
                view.Init(context, attrs);
        }

        internal ListView List { get { return (ListView)Peer; } }

        public bool IsDragEnabled() { return dragEnabled; }
        public void SetDragEnabled(bool enabled) { dragEnabled = enabled; }

        public void SetFloatViewManager(object manager) { floatViewManager = manager; }

        /// <summary>Starts dragging the row at position, the finger being deltaX, deltaY from the row's corner.</summary>
        public bool StartDrag(int position, int dragFlags, int deltaX, int deltaY)
        {
            if (!dragEnabled || floatView != null || floatViewManager == null || position < 0 || position >= List.Count)
                return false;
            var v = Call<View>(floatViewManager, "onCreateFloatView", "(I)Landroid/view/View;", position);
            if (v == null)
                return false;
            floatView = v;
            srcPos = floatPos = position;
            this.dragFlags = dragFlags;
            this.deltaX = deltaX;
            this.deltaY = deltaY;
            return true;
        }

        /// <summary>Ends a drag: the dragged row is removed, or dropped where the float view is.</summary>
        public bool StopDrag(bool remove)
        {
            if (floatView == null)
                return false;
            int from = srcPos, to = floatPos;
            EndDrag();
            if (remove)
                Remove(from);
            else if (to != from)
                Call(Listener(), "drop", "(II)V", from, to);
            return true;
        }

        public void RemoveItem(int which)
        {
            EndDrag();
            Remove(which);
        }

        void EndDrag()
        {
            if (floatView == null)
                return;
            Call(floatViewManager, "onDestroyFloatView", "(Landroid/view/View;)V", floatView);
            floatView = null;
            srcPos = -1;
        }

        void Remove(int which)
        {
            Call(Listener(), "remove", "(I)V", which);
        }

        object Listener()
        {
            var adapter = List.Adapter;
            var listener = adapter == null ? null : Android.Runtime.JNIEnv.Resolve(adapter.Handle) as IDragSortListener;
            if (listener == null)
                throw new Java.Lang.IllegalStateException("the list's adapter is no DragSortListener");
            return listener;
        }

        public bool OnInterceptTouchEvent(MotionEvent ev)
        {
            return floatView != null;
        }

        public bool OnTouchEvent(MotionEvent ev)
        {
            if (floatView == null)
                return List.ListTouchEvent(ev);
            switch (ev.Action)
            {
                case MotionEventActions.Move:
                    Drag(ev);
                    break;
                case MotionEventActions.Up:
                    Drag(ev);
                    StopDrag(false);
                    break;
                case MotionEventActions.Cancel:
                    EndDrag();
                    break;
            }
            return true;
        }

        /// <summary>Moves the float view with the finger; the row it is over is where the drop goes.</summary>
        void Drag(MotionEvent ev)
        {
            int x = (int)ev.GetX(), y = (int)ev.GetY();
            var location = new Point(x - deltaX, y - deltaY);
            Call(floatViewManager, "onDragFloatView", "(Landroid/view/View;Landroid/graphics/Point;Landroid/graphics/Point;)V", floatView, location, new Point(x, y));
            int w = floatView.Width, h = floatView.Height;
            floatView.Layout(location.X, location.Y, location.X + w, location.Y + h);
            int pos = PositionAt(location.Y + h / 2);
            if ((pos > srcPos && (dragFlags & DragPosY) != 0) || (pos < srcPos && (dragFlags & DragNegY) != 0) || pos == srcPos)
                floatPos = pos;
        }

        int PositionAt(int y)
        {
            var list = List;
            for (int i = 0; i < list.ChildCount; i++)
                if (y < list.GetChildAt(i).Bottom)
                    return i + list.FirstVisiblePosition;
            return list.Count - 1;
        }
    }

    /// <summary>Java's SimpleFloatViewManager: the float view is a picture of the dragged row.</summary>
    [JavaClass("com/selvanor/android/dslv/SimpleFloatViewManager")]
    public class SimpleFloatViewManager : JavaInstance, DragSortListView.IFloatViewManager
    {
        readonly ListView list;
        int floatBgColor = unchecked((int)0xff000000);
        ImageView image;

        public SimpleFloatViewManager(ListView list)
        {
            this.list = list;
        }

        public void SetBackgroundColor(int color) { floatBgColor = color; }

        public View OnCreateFloatView(int position)
        {
            var row = list.GetChildAt(position + list.HeaderViewsCount - list.FirstVisiblePosition);
            if (row == null)
                return null;
            row.Pressed = false;
            image = new ImageView(list.Context);
            image.Layout(row.Left, row.Top, row.Right, row.Bottom);
            return image;
        }

        public void OnDragFloatView(View floatView, Point position, Point touch) { }

        public void OnDestroyFloatView(View floatView)
        {
            image = null;
        }
    }
}
