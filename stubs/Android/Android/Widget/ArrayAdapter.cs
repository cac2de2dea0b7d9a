// Stand-in of Android.Widget.ArrayAdapter<T>: a list adapter over a list of items; rows are made by GetView
// (the app's adapters override it; by default a row is a TextView showing the item).
using System.Collections.Generic;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public abstract partial class ArrayAdapter : BaseAdapter
    {
        public override Java.Lang.Object GetItem(int position) { return ItemObject(position); }
        protected abstract Java.Lang.Object ItemObject(int position);
    }

    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        readonly List<T> items;
        readonly int resource;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, new List<T>()) { }
        public ArrayAdapter(Context context, int resource, IList<T> objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, T[] objects) : this(context, resource, 0, objects) { }
        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects)
        {
            Context = context;
            this.resource = resource;
            items = new List<T>(objects);
        }

        public Context Context { get; private set; }
        public override int Count { get { return items.Count; } }
        public new T GetItem(int position) { return items[position]; }
        protected override Java.Lang.Object ItemObject(int position) { return Android.OS.AsyncTask.ToJava(items[position]); }
        public override long GetItemId(int position) { return position; }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var v = convertView as TextView ?? new TextView(Context);
            v.Text = items[position] == null ? "" : items[position].ToString();
            return v;
        }
    }
}
