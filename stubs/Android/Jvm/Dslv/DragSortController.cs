// Stand-in of the Java class com.selvanor.android.dslv.DragSortController (the Java library is not here): the
// touch listener of a DragSortListView. A touch on a row's drag handle starts dragging that row (on the touch
// going down, on the first move, or on a long press, as the drag init mode says); in remove mode a click on the
// click-remove view, or a sideways fling on the fling handle, removes the row.
using System;
using Android.Views;
using Android.Widget;

namespace Jvm.Dslv
{
    [JavaClass("com/selvanor/android/dslv/DragSortController")]
    public class DragSortController : SimpleFloatViewManager
    {
        public const int DragOnDown = 0, DragOnDrag = 1, DragOnLongPress = 2;
        public const int ClickRemove = 0, FlingRemove = 1;
        public const int Miss = -1;

        const string HitSignature = "(Landroid/view/MotionEvent;)I";

        readonly DragSortListView dslv;
        int dragHandleId, clickRemoveId, flingHandleId, dragInitMode, removeMode;
        bool removeEnabled, sortEnabled = true, dragging;
        int hitPos = Miss, clickRemoveHitPos = Miss, flingHitPos = Miss, itemX, itemY;
        GestureDetector detector;

        public DragSortController(DragSortListView dslv) : this(dslv, 0, DragOnDown, FlingRemove) { }

        public DragSortController(DragSortListView dslv, int dragHandleId, int dragInitMode, int removeMode)
            : this(dslv, dragHandleId, dragInitMode, removeMode, 0) { }

        public DragSortController(DragSortListView dslv, int dragHandleId, int dragInitMode, int removeMode, int clickRemoveId)
            : this(dslv, dragHandleId, dragInitMode, removeMode, clickRemoveId, 0) { }

        public DragSortController(DragSortListView dslv, int dragHandleId, int dragInitMode, int removeMode, int clickRemoveId, int flingHandleId)
            : base(dslv.List)
        {
            this.dslv = dslv;
            this.dragHandleId = dragHandleId;
            this.dragInitMode = dragInitMode;
            this.removeMode = removeMode;
            this.clickRemoveId = clickRemoveId;
            this.flingHandleId = flingHandleId;
        }

        public int GetDragInitMode() { return dragInitMode; }
        public void SetDragInitMode(int mode) { dragInitMode = mode; }
        public bool IsRemoveEnabled() { return removeEnabled; }
        public void SetRemoveEnabled(bool enabled) { removeEnabled = enabled; }
        public int GetRemoveMode() { return removeMode; }
        public void SetRemoveMode(int mode) { removeMode = mode; }
        public bool IsSortEnabled() { return sortEnabled; }
        public void SetSortEnabled(bool enabled) { sortEnabled = enabled; }
        public void SetDragHandleId(int id) { dragHandleId = id; }
        public void SetClickRemoveId(int id) { clickRemoveId = id; }
        public void SetFlingHandleId(int id) { flingHandleId = id; }

        public bool StartDrag(int position, int deltaX, int deltaY)
        {
            int flags = 0;
            if (sortEnabled)
                flags |= DragSortListView.DragPosY | DragSortListView.DragNegY;
            if (removeEnabled && removeMode == FlingRemove)
                flags |= DragSortListView.DragPosX | DragSortListView.DragNegX;
            dragging = Call<bool>(dslv, "startDrag", "(IIII)Z", position - dslv.List.HeaderViewsCount, flags, deltaX, deltaY);
            return dragging;
        }

        /// <summary>The list's touch listener: feeds the gestures (this controller's own callbacks) and lets the list go on.</summary>
        public bool OnTouch(View v, MotionEvent ev)
        {
            if (!dslv.IsDragEnabled())
                return false;
            if (detector == null)
                detector = new GestureDetector(dslv.List.Context, (GestureDetector.IOnGestureListener)Peer);
            detector.OnTouchEvent(ev);
            if (ev.Action == MotionEventActions.Up || ev.Action == MotionEventActions.Cancel)
            {
                dragging = false;
                hitPos = clickRemoveHitPos = flingHitPos = Miss;
            }
            return false;
        }

        public bool OnDown(MotionEvent ev)
        {
            if (removeEnabled && removeMode == ClickRemove)
                clickRemoveHitPos = Self<int>("viewIdHitPosition", "(Landroid/view/MotionEvent;I)I", ev, clickRemoveId);
            hitPos = Self<int>("startDragPosition", HitSignature, ev);
            if (hitPos != Miss && dragInitMode == DragOnDown)
                Self<bool>("startDrag", "(III)Z", hitPos, (int)ev.GetX() - itemX, (int)ev.GetY() - itemY);
            if (removeEnabled && removeMode == FlingRemove)
                flingHitPos = Self<int>("startFlingPosition", HitSignature, ev);
            return true;
        }

        public bool OnScroll(MotionEvent e1, MotionEvent e2, float distanceX, float distanceY)
        {
            if (hitPos != Miss && dragInitMode == DragOnDrag && !dragging)
                Self<bool>("startDrag", "(III)Z", hitPos, (int)e1.GetX() - itemX, (int)e1.GetY() - itemY);
            return false;
        }

        public bool OnFling(MotionEvent e1, MotionEvent e2, float velocityX, float velocityY)
        {
            if (!removeEnabled || removeMode != FlingRemove || flingHitPos == Miss || Math.Abs(velocityX) <= Math.Abs(velocityY))
                return false;
            if (dragging)
                Call<bool>(dslv, "stopDrag", "(Z)Z", true);
            else
                Call(dslv, "removeItem", "(I)V", flingHitPos - dslv.List.HeaderViewsCount);
            dragging = false;
            flingHitPos = Miss;
            return true;
        }

        public bool OnSingleTapUp(MotionEvent ev)
        {
            if (removeEnabled && removeMode == ClickRemove && clickRemoveHitPos != Miss)
                Call(dslv, "removeItem", "(I)V", clickRemoveHitPos - dslv.List.HeaderViewsCount);
            return true;
        }

        public void OnLongPress(MotionEvent ev)
        {
            if (hitPos != Miss && dragInitMode == DragOnLongPress)
                Self<bool>("startDrag", "(III)Z", hitPos, (int)ev.GetX() - itemX, (int)ev.GetY() - itemY);
        }

        public void OnShowPress(MotionEvent ev) { }

        public int StartDragPosition(MotionEvent ev) { return Self<int>("dragHandleHitPosition", HitSignature, ev); }

        public int StartFlingPosition(MotionEvent ev)
        {
            return removeMode == FlingRemove ? Self<int>("flingHandleHitPosition", HitSignature, ev) : Miss;
        }

        public int DragHandleHitPosition(MotionEvent ev) { return Self<int>("viewIdHitPosition", "(Landroid/view/MotionEvent;I)I", ev, dragHandleId); }

        public int FlingHandleHitPosition(MotionEvent ev) { return Self<int>("viewIdHitPosition", "(Landroid/view/MotionEvent;I)I", ev, flingHandleId); }

        /// <summary>The list position of the row whose view with this id (the row itself for 0) is under the touch, else Miss.</summary>
        public int ViewIdHitPosition(MotionEvent ev, int id)
        {
            int x = (int)ev.GetX(), y = (int)ev.GetY();
            var list = dslv.List;
            int touchPos = list.PointToPosition(x, y);
            if (touchPos == AdapterView.InvalidPosition)
                return Miss;
            var item = list.GetChildAt(touchPos - list.FirstVisiblePosition);
            var box = id == 0 ? item : item.FindViewById(id);
            if (box == null)
                return Miss;
            int left = 0, top = 0;
            for (View v = box; v != list; v = v.Parent)
            {
                left += v.Left;
                top += v.Top;
            }
            if (x < left || y < top || x >= left + box.Width || y >= top + box.Height)
                return Miss;
            itemX = item.Left;
            itemY = item.Top;
            return touchPos;
        }
    }
}
