// Stand-in of Android.Views.View and ViewGroup: the view tree of the stand-in phone.
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public View(Context context) { Context = context; }

        public Context Context { get; private set; }
        public ViewGroup Parent { get; internal set; }
        public int Id { get; set; }
        public Java.Lang.Object Tag { get; set; }
    }

    public partial class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context) : base(context) { }

        public int ChildCount { get { return children.Count; } }
        public View GetChildAt(int index) { return index >= 0 && index < children.Count ? children[index] : null; }

        public virtual void AddView(View child)
        {
            children.Add(child);
            child.Parent = this;
        }

        public virtual void RemoveView(View child)
        {
            if (children.Remove(child))
                child.Parent = null;
        }

        public virtual void RemoveAllViews()
        {
            foreach (var c in children)
                c.Parent = null;
            children.Clear();
        }
    }
}
