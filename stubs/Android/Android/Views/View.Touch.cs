// Stand-in of Android.Views.View and ViewGroup, continued: construction from a layout or a binding,
// place on screen, lookup by id, click and touch handling.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Views
{
    public partial class View
    {
        protected View(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public View(Context context, IAttributeSet attrs, int defStyle) : this(context)
        {
            ReadAttributes(attrs);
        }

        /// <summary>Gives a view made through a binding the context and layout attributes its Java side got.</summary>
        internal void Init(Context context, IAttributeSet attrs)
        {
            if (Context == null)
                Context = context;
            ReadAttributes(attrs);
        }

        void ReadAttributes(IAttributeSet attrs)
        {
            if (attrs == null)
                return;
            int id = attrs.GetAttributeResourceValue(AppResources.AndroidNamespace, "id", 0);
            if (id != 0)
                Id = id;
            OnReadAttributes(attrs);
        }

        /// <summary>Place for other parts of the stand-in to read more layout attributes of every view.</summary>
        partial void OnReadAttributes(IAttributeSet attrs);

        // place, in the parent's coordinates

        public int Left { get; private set; }
        public int Top { get; private set; }
        public int Right { get; private set; }
        public int Bottom { get; private set; }
        public int Width { get { return Right - Left; } }
        public int Height { get { return Bottom - Top; } }

        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l; Top = t; Right = r; Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        // lookup

        public View FindViewById(int id)
        {
            return FindViewTraversal(id);
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id == Id ? this : null;
        }

        // click

        public interface IOnClickListener : IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnTouchListener : IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        EventHandler click;
        IOnClickListener clickListener;
        IOnTouchListener touchListener;

        public event EventHandler Click
        {
            add { click += value; Clickable = true; }
            remove { click -= value; }
        }

        public bool Clickable { get; set; }
        public bool Pressed { get; set; }

        public void SetOnClickListener(IOnClickListener l)
        {
            clickListener = l;
            Clickable = true;
        }

        public virtual bool PerformClick()
        {
            if (click == null && clickListener == null)
                return false;
            if (clickListener != null)
                clickListener.OnClick(this);
            if (click != null)
                click(this, EventArgs.Empty);
            return true;
        }

        // touch

        public void SetOnTouchListener(IOnTouchListener l)
        {
            touchListener = l;
        }

        internal IOnTouchListener TouchListener { get { return touchListener; } }

        public virtual bool DispatchTouchEvent(MotionEvent e)
        {
            if (touchListener != null && touchListener.OnTouch(this, e))
                return true;
            return OnTouchEvent(e);
        }

        /// <summary>A clickable view is pressed by a touch going down and clicked when it goes up on it.</summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Clickable)
                return false;
            switch (e.Action)
            {
                case MotionEventActions.Down:
                    Pressed = true;
                    break;
                case MotionEventActions.Up:
                    if (Pressed && Contains(e.GetX(), e.GetY()))
                        PerformClick();
                    Pressed = false;
                    break;
                case MotionEventActions.Cancel:
                    Pressed = false;
                    break;
            }
            return true;
        }

        /// <summary>Whether a point in this view's own coordinates lies on it.</summary>
        internal bool Contains(float x, float y)
        {
            return x >= 0 && y >= 0 && x < Width && y < Height;
        }
    }

    public partial class ViewGroup
    {
        protected ViewGroup(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public ViewGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

        internal override View FindViewTraversal(int id)
        {
            if (id == Id)
                return this;
            for (int i = 0; i < ChildCount; i++)
            {
                var v = GetChildAt(i).FindViewTraversal(id);
                if (v != null)
                    return v;
            }
            return null;
        }

        /// <summary>The stand-in's plain layout: the children side by side, each an equal share of the width.</summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            int n = ChildCount, w = right - left, h = bottom - top;
            for (int i = 0; i < n; i++)
                GetChildAt(i).Layout(w * i / n, 0, w * (i + 1) / n, h);
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent e)
        {
            return false;
        }

        public void RequestDisallowInterceptTouchEvent(bool disallowIntercept) { }

        /// <summary>A touch goes to the top-most child under it, unless this group takes it first.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!OnInterceptTouchEvent(e) && DispatchToChildren(e))
                return true;
            return base.DispatchTouchEvent(e);
        }

        internal bool DispatchToChildren(MotionEvent e)
        {
            for (int i = ChildCount - 1; i >= 0; i--)
            {
                var child = GetChildAt(i);
                float x = e.GetX() - child.Left, y = e.GetY() - child.Top;
                if (!child.Contains(x, y))
                    continue;
                var ce = MotionEvent.Obtain(e);
                ce.SetLocation(x, y);
                if (child.DispatchTouchEvent(ce))
                    return true;
            }
            return false;
        }
    }
}
