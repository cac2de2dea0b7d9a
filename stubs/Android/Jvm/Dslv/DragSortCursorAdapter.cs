// Stand-in of the Java classes com.selvanor.android.dslv.DragSortCursorAdapter, ResourceDragSortCursorAdapter and
// SimpleDragSortCursorAdapter (the Java library is not here). The drag-sort cursor adapter keeps, once rows were
// dropped elsewhere or removed, the cursor position of each list position; its count and row views follow that
// order, while the cursor stays as it is. The resource adapter inflates the row layout; the simple adapter binds
// the "from" columns of the cursor row to the "to" views of the row.
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.Views;
using Android.Widget;

namespace Jvm.Dslv
{
    [JavaClass("com/selvanor/android/dslv/DragSortCursorAdapter")]
    public class DragSortCursorAdapter : JavaInstance, DragSortListView.IDragSortListener
    {
        readonly Context context;
        readonly ICursor cursor;
        List<int> positions;

        public DragSortCursorAdapter(Context context, ICursor c) : this(context, c, true) { }

        public DragSortCursorAdapter(Context context, ICursor c, bool autoRequery)
        {
            this.context = context;
            cursor = c;
        }

        public DragSortCursorAdapter(Context context, ICursor c, int flags) : this(context, c, true) { }

        protected override void OnAttached(Java.Lang.Object peer)
        {
            var adapter = peer as CursorAdapter;
            if (adapter != null)
                adapter.Init(context, cursor);
        }

        protected CursorAdapter Adapter { get { return (CursorAdapter)Peer; } }

        public int GetCount()
        {
            return positions != null ? positions.Count : Adapter.CursorCount;
        }

        public int GetCursorPosition(int position)
        {
            return positions != null && position >= 0 && position < positions.Count ? positions[position] : position;
        }

        public View GetView(int position, View convertView, ViewGroup parent)
        {
            return Adapter.CursorGetView(GetCursorPosition(position), convertView, parent);
        }

        public void Drop(int from, int to)
        {
            if (from == to)
                return;
            Check(from);
            Check(to);
            int p = positions[from];
            positions.RemoveAt(from);
            positions.Insert(to, p);
            Adapter.NotifyDataSetChanged();
        }

        public void Drag(int from, int to) { }

        public void Remove(int which)
        {
            Check(which);
            positions.RemoveAt(which);
            Adapter.NotifyDataSetChanged();
        }

        void Check(int position)
        {
            if (positions == null)
                positions = Enumerable.Range(0, Adapter.CursorCount).ToList();
            if (position < 0 || position >= positions.Count)
                throw new Java.Lang.IndexOutOfBoundsException("Invalid index " + position + ", size is " + positions.Count);
        }

        public void ChangeCursor(ICursor c)
        {
            var old = Self<ICursor>("swapCursor", "(Landroid/database/Cursor;)Landroid/database/Cursor;", c);
            if (old != null)
                old.Close();
        }

        /// <summary>A new cursor starts in its own order again.</summary>
        public virtual ICursor SwapCursor(ICursor c)
        {
            positions = null;
            return Adapter.CursorSwap(c);
        }

        public virtual void BindView(View view, Context context, ICursor cursor)
        {
            throw new Java.Lang.AbstractMethodError("bindView");
        }
    }

    [JavaClass("com/selvanor/android/dslv/ResourceDragSortCursorAdapter")]
    public class ResourceDragSortCursorAdapter : DragSortCursorAdapter
    {
        readonly LayoutInflater inflater;
        int layout, dropDownLayout;

        public ResourceDragSortCursorAdapter(Context context, int layout, ICursor c) : base(context, c)
        {
            this.layout = dropDownLayout = layout;
            inflater = LayoutInflater.From(context);
        }

        public ResourceDragSortCursorAdapter(Context context, int layout, ICursor c, bool autoRequery) : this(context, layout, c) { }

        public ResourceDragSortCursorAdapter(Context context, int layout, ICursor c, int flags) : this(context, layout, c) { }

        public View NewView(Context context, ICursor cursor, ViewGroup parent)
        {
            return inflater.Inflate(layout, parent, false);
        }

        public void SetViewResource(int layout) { this.layout = layout; }
        public void SetDropDownViewResource(int dropDownLayout) { this.dropDownLayout = dropDownLayout; }
    }

    [JavaClass("com/selvanor/android/dslv/SimpleDragSortCursorAdapter")]
    public class SimpleDragSortCursorAdapter : ResourceDragSortCursorAdapter
    {
        [JavaClass("com/selvanor/android/dslv/SimpleDragSortCursorAdapter$CursorToStringConverter")]
        public interface ICursorToStringConverter { }

        [JavaClass("com/selvanor/android/dslv/SimpleDragSortCursorAdapter$ViewBinder")]
        public interface IViewBinder { }

        string[] originalFrom;
        int stringConversionColumn = -1;
        object cursorToStringConverter, viewBinder;

        public SimpleDragSortCursorAdapter(Context context, int layout, ICursor c, string[] from, int[] to) : base(context, layout, c)
        {
            MTo = to;
            originalFrom = from;
            FindColumns(c, from);
        }

        public SimpleDragSortCursorAdapter(Context context, int layout, ICursor c, string[] from, int[] to, int flags) : base(context, layout, c, flags)
        {
            MTo = to;
            originalFrom = from;
            FindColumns(c, from);
        }

        /// <summary>The cursor column of each "from" name, and the view id each goes to.</summary>
        public int[] MFrom { get; private set; }
        public int[] MTo { get; private set; }

        void FindColumns(ICursor c, string[] from)
        {
            MFrom = c == null ? null : from.Select(c.GetColumnIndexOrThrow).ToArray();
        }

        public override void BindView(View view, Context context, ICursor cursor)
        {
            for (int i = 0; i < MTo.Length; i++)
            {
                var v = view.FindViewById(MTo[i]);
                if (v == null)
                    continue;
                bool bound = viewBinder != null && Call<bool>(viewBinder, "setViewValue", "(Landroid/view/View;Landroid/database/Cursor;I)Z", v, cursor, MFrom[i]);
                if (bound)
                    continue;
                string text = cursor.GetString(MFrom[i]) ?? "";
                if (v is TextView)
                    Self<object>("setViewText", "(Landroid/widget/TextView;Ljava/lang/String;)V", v, text);
                else if (v is ImageView)
                    Self<object>("setViewImage", "(Landroid/widget/ImageView;Ljava/lang/String;)V", v, text);
                else
                    throw new Java.Lang.IllegalStateException(v.GetType().Name + " is not a view that can be bound by this SimpleCursorAdapter");
            }
        }

        public void SetViewText(TextView v, string text) { v.Text = text; }

        /// <summary>A value naming a drawable resource id is shown; the stand-in has no pictures from URIs.</summary>
        public void SetViewImage(ImageView v, string value)
        {
            int id;
            if (int.TryParse(value, out id))
                v.SetImageResource(id);
        }

        public override ICursor SwapCursor(ICursor c)
        {
            FindColumns(c, originalFrom);
            return base.SwapCursor(c);
        }

        public void ChangeCursorAndColumns(ICursor c, string[] from, int[] to)
        {
            originalFrom = from;
            MTo = to;
            FindColumns(c, from);
            ChangeCursor(c);
        }

        public int GetStringConversionColumn() { return stringConversionColumn; }
        public void SetStringConversionColumn(int column) { stringConversionColumn = column; }
        public object GetCursorToStringConverter() { return cursorToStringConverter; }
        public void SetCursorToStringConverter(object converter) { cursorToStringConverter = converter; }
        public object GetViewBinder() { return viewBinder; }
        public void SetViewBinder(object binder) { viewBinder = binder; }
    }
}
