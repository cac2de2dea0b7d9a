// Stand-in of Android.Widget's adapters: IAdapter, BaseAdapter (tells its lists of changes), CursorAdapter
// (a row view per cursor row: NewView once, BindView each time) and SimpleCursorAdapter (columns to views).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Database;
using Android.Runtime;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : IJavaObject
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
        void RegisterDataSetObserver(DataSetObserver observer);
        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public abstract partial class BaseAdapter : Java.Lang.Object, IListAdapter
    {
        readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        protected BaseAdapter() { }

        protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual bool IsEmpty { get { return Count == 0; } }

        public virtual void RegisterDataSetObserver(DataSetObserver observer) { observers.Add(observer); }
        public virtual void UnregisterDataSetObserver(DataSetObserver observer) { observers.Remove(observer); }

        public virtual void NotifyDataSetChanged()
        {
            foreach (var o in observers.ToArray())
                o.OnChanged();
        }

        public virtual void NotifyDataSetInvalidated()
        {
            foreach (var o in observers.ToArray())
                o.OnInvalidated();
        }
    }

    public abstract partial class CursorAdapter : BaseAdapter
    {
        ICursor cursor;
        int rowIdColumn = -1;

        protected CursorAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public CursorAdapter(Context context, ICursor c) : this(context, c, true) { }

        public CursorAdapter(Context context, ICursor c, bool autoRequery)
        {
            Init(context, c);
        }

        /// <summary>Also the start of an adapter made through a binding, with what its Java side was given.</summary>
        internal void Init(Context context, ICursor c)
        {
            MContext = context;
            cursor = c;
            rowIdColumn = c != null ? c.GetColumnIndexOrThrow("_id") : -1;
        }

        protected Context MContext { get; set; }

        public virtual ICursor Cursor { get { return cursor; } }

        public override int Count { get { return CursorCount; } }

        internal int CursorCount { get { return cursor != null ? cursor.Count : 0; } }

        public override Java.Lang.Object GetItem(int position)
        {
            if (cursor == null)
                return null;
            cursor.MoveToPosition(position);
            return cursor as Java.Lang.Object;
        }

        public override long GetItemId(int position)
        {
            return cursor != null && cursor.MoveToPosition(position) ? cursor.GetLong(rowIdColumn) : 0;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            return CursorGetView(position, convertView, parent);
        }

        internal View CursorGetView(int position, View convertView, ViewGroup parent)
        {
            if (cursor == null)
                throw new Java.Lang.IllegalStateException("this should only be called when the cursor is valid");
            if (!cursor.MoveToPosition(position))
                throw new Java.Lang.IllegalStateException("couldn't move cursor to position " + position);
            var v = convertView ?? NewView(MContext, cursor, parent);
            BindView(v, MContext, cursor);
            return v;
        }

        public abstract View NewView(Context context, ICursor cursor, ViewGroup parent);
        public abstract void BindView(View view, Context context, ICursor cursor);

        public virtual void ChangeCursor(ICursor cursor)
        {
            var old = SwapCursor(cursor);
            if (old != null)
                old.Close();
        }

        public virtual ICursor SwapCursor(ICursor newCursor)
        {
            return CursorSwap(newCursor);
        }

        internal ICursor CursorSwap(ICursor newCursor)
        {
            if (newCursor == cursor)
                return null;
            var old = cursor;
            cursor = newCursor;
            rowIdColumn = newCursor != null ? newCursor.GetColumnIndexOrThrow("_id") : -1;
            if (newCursor != null)
                NotifyDataSetChanged();
            else
                NotifyDataSetInvalidated();
            return old;
        }
    }

    public partial class SimpleCursorAdapter : CursorAdapter
    {
        readonly int layout;
        readonly string[] from;
        readonly int[] to;

        public SimpleCursorAdapter(Context context, int layout, ICursor c, string[] from, int[] to) : base(context, c)
        {
            this.layout = layout;
            this.from = from;
            this.to = to;
        }

        public override View NewView(Context context, ICursor cursor, ViewGroup parent)
        {
            return LayoutInflater.From(context).Inflate(layout, parent, false);
        }

        public override void BindView(View view, Context context, ICursor cursor)
        {
            for (int i = 0; i < to.Length; i++)
            {
                var v = view.FindViewById(to[i]);
                string value = cursor.GetString(cursor.GetColumnIndexOrThrow(from[i])) ?? "";
                if (v is TextView)
                    ((TextView)v).Text = value;
                else if (v is ImageView)
                    ((ImageView)v).SetImageResource(int.Parse(value));
            }
        }
    }
}
