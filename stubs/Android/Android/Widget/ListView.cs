// Stand-in of Android.Widget.AdapterView, AbsListView and ListView: a list shows one row view per adapter
// item (all rows, stacked, each RowHeight pixels high), redone on the UI queue whenever the adapter tells of a change.
using System;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract partial class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;

        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AdapterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        internal abstract IAdapter RawAdapter { get; }

        public int FirstVisiblePosition { get { return 0; } }
        public int Count { get { return RawAdapter != null ? RawAdapter.Count : 0; } }

        /// <summary>The position of the row that holds this view (the row itself or any view inside it).</summary>
        public virtual int GetPositionForView(View view)
        {
            while (view != null && view.Parent != this)
                view = view.Parent;
            if (view == null)
                return InvalidPosition;
            for (int i = 0; i < ChildCount; i++)
                if (GetChildAt(i) == view)
                    return i + FirstVisiblePosition;
            return InvalidPosition;
        }

        public Java.Lang.Object GetItemAtPosition(int position)
        {
            return RawAdapter == null || position < 0 ? null : RawAdapter.GetItem(position);
        }

        public interface IOnItemClickListener : IJavaObject
        {
            void OnItemClick(AdapterView parent, View view, int position, long id);
        }

        public partial class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public IOnItemClickListener OnItemClickListener { get; set; }

        public virtual bool PerformItemClick(View view, int position, long id)
        {
            if (OnItemClickListener == null && ItemClick == null)
                return false;
            if (OnItemClickListener != null)
                OnItemClickListener.OnItemClick(this, view, position, id);
            if (ItemClick != null)
                ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }
    }

    public abstract partial class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public AdapterView(Context context) : base(context) { }
        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AdapterView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter { get { return Adapter; } }
    }

    public abstract partial class AbsListView : AdapterView<IListAdapter>
    {
        public const int RowHeight = 96;
        public const int DefaultWidth = 480;

        IListAdapter adapter;
        RowObserver observer;
        int pressedPosition = InvalidPosition;

        protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public AbsListView(Context context) : base(context) { }
        public AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public AbsListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public new partial class LayoutParams : ViewGroup.LayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }

        internal IListAdapter ListAdapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null && observer != null)
                    adapter.UnregisterDataSetObserver(observer);
                adapter = value;
                if (adapter != null)
                    adapter.RegisterDataSetObserver(observer = observer ?? new RowObserver(this));
                RemoveAllViews(); // a new adapter gets no row views of the old one to reuse
                LayoutRows();
            }
        }

        /// <summary>Asks the adapter for every row again, handing each old row view back for reuse.</summary>
        internal void LayoutRows()
        {
            var old = new View[ChildCount];
            for (int i = 0; i < old.Length; i++)
                old[i] = GetChildAt(i);
            RemoveAllViews();
            int n = adapter != null ? adapter.Count : 0;
            for (int i = 0; i < n; i++)
            {
                var row = adapter.GetView(i, i < old.Length ? old[i] : null, this);
                if (row == null)
                    throw new Java.Lang.IllegalStateException("the adapter gave no view for row " + i);
                AddView(row);
            }
            PlaceRows();
        }

        void PlaceRows()
        {
            int w = Width > 0 ? Width : DefaultWidth;
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, i * RowHeight, w, (i + 1) * RowHeight);
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            PlaceRows();
        }

        public int PointToPosition(int x, int y)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var c = GetChildAt(i);
                if (c.Contains(x - c.Left, y - c.Top))
                    return i + FirstVisiblePosition;
            }
            return InvalidPosition;
        }

        /// <summary>The list's touch listener sees every touch first (as a drag controller needs), then the rows.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (TouchListener != null && TouchListener.OnTouch(this, e))
                return true;
            if (!OnInterceptTouchEvent(e) && DispatchToChildren(e))
                return true;
            return OnTouchEvent(e);
        }

        public override bool OnTouchEvent(MotionEvent e)
        {
            return ListTouchEvent(e);
        }

        /// <summary>A touch going down and up on the same row clicks that item.</summary>
        internal bool ListTouchEvent(MotionEvent e)
        {
            int position = PointToPosition((int)e.GetX(), (int)e.GetY());
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    pressedPosition = position;
                    break;
                case MotionEventActions.Up:
                    if (position != InvalidPosition && position == pressedPosition)
                        PerformItemClick(GetChildAt(position - FirstVisiblePosition), position, adapter.GetItemId(position));
                    pressedPosition = InvalidPosition;
                    break;
                case MotionEventActions.Cancel:
                    pressedPosition = InvalidPosition;
                    break;
            }
            return true;
        }

        sealed class RowObserver : DataSetObserver
        {
            readonly AbsListView list;
            public RowObserver(AbsListView list) { this.list = list; }
            // As on a phone, the rows are laid out again on the next pass of the UI queue, not at once.
            public override void OnChanged() { list.Post(list.LayoutRows); }
            public override void OnInvalidated() { list.Post(list.LayoutRows); }
        }
    }

    public partial class ListView : AbsListView
    {
        protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public ListView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        public override IListAdapter Adapter
        {
            get { return ListAdapter; }
            set { ListAdapter = value; }
        }

        public int HeaderViewsCount { get { return 0; } }
    }
}
