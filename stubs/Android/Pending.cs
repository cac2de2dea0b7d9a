// Temporary: minimal stand-ins of classes owned by issues 4/5 (View click/touch, TextView, ImageView, LinearLayout,
// ListView, adapters, cursors, LayoutInflater, MotionEvent, Point), until main brings the real ones. Delete each then.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        public event EventHandler Click;
        public event EventHandler<TouchEventArgs> Touch;
        IOnTouchListener touchListener;
        public View(Context context, IAttributeSet attrs) : this(context) { }
        public View(Context context, IAttributeSet attrs, int defStyle) : this(context) { }
        public void SetOnTouchListener(IOnTouchListener l) { touchListener = l; }
        public virtual bool PerformClick() { if (Click == null) return false; Click(this, EventArgs.Empty); return true; }
        public virtual bool OnTouchEvent(MotionEvent e) { return false; }
        public View FindViewById(int id)
        {
            if (Id == id) return this;
            var g = this as ViewGroup;
            if (g != null)
                for (int i = 0; i < g.ChildCount; i++) { var v = g.GetChildAt(i).FindViewById(id); if (v != null) return v; }
            return null;
        }
        public T FindViewById<T>(int id) where T : View { return FindViewById(id) as T; }
        public interface IOnTouchListener : Android.Runtime.IJavaObject { bool OnTouch(View v, MotionEvent e); }
        public interface IOnClickListener : Android.Runtime.IJavaObject { void OnClick(View v); }
        public class TouchEventArgs : EventArgs { public MotionEvent Event { get; set; } public bool Handled { get; set; } }
    }

    public enum MotionEventActions { Down = 0, Up = 1, Move = 2, Cancel = 3 }

    public partial class MotionEvent : Java.Lang.Object
    {
        public MotionEventActions Action { get; set; }
        public float GetX() { return 0; }
        public float GetY() { return 0; }
    }

    public partial class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;
        LayoutInflater(Context c) { context = c; }
        public static LayoutInflater From(Context c) { return new LayoutInflater(c); }
        public View Inflate(int resource, ViewGroup root) { return Inflate(resource, root, root != null); }
        public View Inflate(int resource, ViewGroup root, bool attachToRoot) { return new Android.Widget.FrameLayout(context); }
    }
}

namespace Android.Widget
{
    public partial class TextView : Android.Views.View
    {
        public TextView(Context context) : base(context) { }
        public TextView(Context context, IAttributeSet attrs) : base(context) { }
        public TextView(Context context, IAttributeSet attrs, int defStyle) : base(context) { }
        public virtual string Text { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public void SetText(Java.Lang.ICharSequence text, BufferType type) { Text = text == null ? null : text.ToString(); }
        public enum BufferType { Normal, Spannable, Editable }
    }

    public partial class ImageView : Android.Views.View
    {
        public ImageView(Context context) : base(context) { }
        public ImageView(Context context, IAttributeSet attrs) : base(context) { }
        public void SetImageResource(int resId) { }
        public void SetImageBitmap(Android.Graphics.Bitmap bm) { }
        public void SetImageURI(Android.Net.Uri uri) { }
    }

    public partial class AbsListView : Android.Views.ViewGroup
    {
        public AbsListView(Context context) : base(context) { }
        public new partial class LayoutParams : Android.Views.ViewGroup.LayoutParams
        {
            public LayoutParams(int w, int h) : base(w, h) { }
        }
    }

    public partial class LinearLayout : Android.Views.ViewGroup
    {
        public LinearLayout(Context context) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs) : base(context) { }
        public LinearLayout(Context context, IAttributeSet attrs, int defStyle) : base(context) { }
        public new partial class LayoutParams : Android.Views.ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }
        }
    }
}

namespace Android.Widget
{
    public abstract partial class BaseAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent);
        public virtual void NotifyDataSetChanged() { }
        public virtual void NotifyDataSetInvalidated() { }
    }

    public partial class ListView : Android.Views.ViewGroup
    {
        public ListView(Context context) : base(context) { }
        public ListView(Context context, IAttributeSet attrs) : base(context) { }
        public BaseAdapter Adapter { get; set; }
        public int GetPositionForView(Android.Views.View view) { return -1; }
        public bool PerformItemClick(Android.Views.View view, int position, long id) { return false; }
    }

    public partial class SimpleCursorAdapter : BaseAdapter
    {
        public SimpleCursorAdapter(Context context, int layout, Android.Database.ICursor c, string[] from, int[] to) { }
        public override int Count { get { return 0; } }
        public override Java.Lang.Object GetItem(int position) { return null; }
        public override long GetItemId(int position) { return position; }
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent) { return null; }
        public void ChangeCursor(Android.Database.ICursor c) { }
    }
}

namespace Android.Graphics
{
    public partial class Point : Java.Lang.Object
    {
        public Point() { }
        public Point(int x, int y) { X = x; Y = y; }
        public int X;
        public int Y;
    }
}

namespace Android.Database
{
    public interface ICursor : IDisposable { }
    public partial class MatrixCursor : Java.Lang.Object, ICursor
    {
        public MatrixCursor(string[] columns) { }
        public RowBuilder NewRow() { return new RowBuilder(); }
        public class RowBuilder { public RowBuilder Add(Java.Lang.Object o) { return this; } }
    }
}
