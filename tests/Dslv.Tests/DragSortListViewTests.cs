using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Database;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Selvanor.Android.Dslv;
using Xunit;

namespace Dslv.Tests
{
    /// <summary>Written like the app's route adapters: each row shows its own item, found through GetCursorPosition.</summary>
    class ItemsAdapter : SimpleDragSortCursorAdapter
    {
        readonly Context context;
        readonly List<string> items;

        public ItemsAdapter(Context context, List<string> items) : base(context, Resource.Layout.row, (ICursor)null, new string[0], new int[0], 0)
        {
            this.context = context;
            this.items = items;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var row = convertView ?? LayoutInflater.From(context).Inflate(Resource.Layout.row, null);
            row.FindViewById<TextView>(Resource.Id.name).Text = items[GetCursorPosition(position)];
            return row;
        }
    }

    class UpperCaseAdapter : SimpleDragSortCursorAdapter
    {
        public UpperCaseAdapter(Context context, ICursor c) : base(context, Resource.Layout.row, c, new[] { "name" }, new[] { Resource.Id.name }) { }

        public override void SetViewText(TextView v, string text) { base.SetViewText(v, text.ToUpperInvariant()); }
    }

    class NumberingBinder : Java.Lang.Object, SimpleDragSortCursorAdapter.IViewBinder
    {
        public bool SetViewValue(View view, ICursor cursor, int column)
        {
            ((TextView)view).Text = cursor.GetString(0) + ". " + cursor.GetString(column);
            return true;
        }
    }

    class FloatTracker : Java.Lang.Object, DragSortListView.IFloatViewManager
    {
        public readonly List<string> Moves = new List<string>();
        public bool Destroyed;

        public View OnCreateFloatView(int position) { return new ImageView(new Activity()); }
        public void OnDragFloatView(View floatView, Point location, Point touch) { Moves.Add(location.X + "," + location.Y); }
        public void OnDestroyFloatView(View floatView) { Destroyed = true; }
    }

    public class DragSortListViewTests
    {
        const int SortFlags = 0x4 | 0x8;
        const int DragOnDown = 0;
        // rows are AbsListView.RowHeight (96) high; in a row the handle, name and remove views share 480 pixels
        const int HandleX = 80, NameX = 240, RemoveX = 400;

        static readonly string[] Names = { "alpha", "beta", "gamma" };
        readonly Activity context = new Activity();
        readonly DragSortListView list;
        long time;

        public DragSortListViewTests()
        {
            AppResources.Register(typeof(Resource), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "res"));
            list = (DragSortListView)LayoutInflater.From(context).Inflate(Resource.Layout.list, null);
        }

        static MatrixCursor Cursor()
        {
            var c = new MatrixCursor(new[] { "_id", "name" });
            for (int i = 0; i < Names.Length; i++)
                c.NewRow().Add(i).Add(Names[i]);
            return c;
        }

        static int RowY(int position) { return position * AbsListView.RowHeight + AbsListView.RowHeight / 2; }

        ItemsAdapter ShowItems()
        {
            var adapter = new ItemsAdapter(context, Names.ToList());
            list.Adapter = adapter;
            adapter.ChangeCursor(Cursor());
            Android.OS.Looper.MainLooper.Pump();
            return adapter;
        }

        DragSortController Controller()
        {
            var c = new DragSortController(list, Resource.Id.handle, DragOnDown, DragSortController.FlingRemove);
            list.SetFloatViewManager(c);
            list.SetOnTouchListener(c);
            return c;
        }

        string[] Rows()
        {
            Android.OS.Looper.MainLooper.Pump(); // the rows are laid out again on the UI queue
            return Enumerable.Range(0, list.ChildCount).Select(i => list.GetChildAt(i).FindViewById<TextView>(Resource.Id.name).Text).ToArray();
        }

        void Touch(MotionEventActions action, int x, int y)
        {
            time += 20;
            list.DispatchTouchEvent(MotionEvent.Obtain(0, time, action, x, y, MetaKeyStates.None));
        }

        void Stroke(int x0, int y0, int x1, int y1)
        {
            Touch(MotionEventActions.Down, x0, y0);
            Touch(MotionEventActions.Move, (x0 + x1) / 2, (y0 + y1) / 2);
            Touch(MotionEventActions.Up, x1, y1);
        }

        [Fact]
        public void AnAdapterOverridingGetViewListsEveryRowOfItsCursor()
        {
            var adapter = ShowItems();

            Assert.Equal(Resource.Id.list, list.Id);
            Assert.Equal(3, adapter.Count);
            Assert.Equal(Names, Rows());
        }

        [Fact]
        public void DraggingARowElsewhereChangesTheCursorPositionsAndTheRows()
        {
            var adapter = ShowItems();
            list.SetFloatViewManager(new SimpleFloatViewManager(list));

            Assert.True(list.StartDrag(0, SortFlags, HandleX, RowY(0)));
            Touch(MotionEventActions.Move, HandleX, RowY(2));
            Touch(MotionEventActions.Up, HandleX, RowY(2));

            Assert.Equal(new[] { 1, 2, 0 }, Enumerable.Range(0, 3).Select(adapter.GetCursorPosition));
            Assert.Equal(new[] { "beta", "gamma", "alpha" }, Rows());
        }

        [Fact]
        public void RemoveTakesTheRowOut()
        {
            var adapter = ShowItems();

            adapter.Remove(1);

            Assert.Equal(2, adapter.Count);
            Assert.Equal(2, adapter.GetCursorPosition(1));
            Assert.Equal(new[] { "alpha", "gamma" }, Rows());
        }

        [Fact]
        public void ASimpleAdapterBindsItsFromColumnsToItsToViews()
        {
            list.Adapter = new SimpleDragSortCursorAdapter(context, Resource.Layout.row, Cursor(), new[] { "name" }, new[] { Resource.Id.name });

            Assert.Equal(Names, Rows());
        }

        [Fact]
        public void TheControllerDragsARowByItsHandle()
        {
            ShowItems();
            Controller();

            Stroke(HandleX, RowY(0), HandleX, RowY(2));

            Assert.Equal(new[] { "beta", "gamma", "alpha" }, Rows());
        }

        [Fact]
        public void TheControllerInFlingRemoveModeRemovesTheRowFlungByItsHandle()
        {
            ShowItems();
            var c = Controller();
            c.RemoveEnabled = true;
            c.SetFlingHandleId(Resource.Id.remove);

            Stroke(RemoveX - 70, RowY(1), RemoveX + 70, RowY(1) + 2);

            Assert.Equal(new[] { "alpha", "gamma" }, Rows());
        }

        [Fact]
        public void TheControllerInClickRemoveModeRemovesTheRowClickedOnItsRemoveView()
        {
            ShowItems();
            var c = Controller();
            c.RemoveEnabled = true;
            c.RemoveMode = DragSortController.ClickRemove;
            c.SetClickRemoveId(Resource.Id.remove);

            Touch(MotionEventActions.Down, RemoveX, RowY(0));
            Touch(MotionEventActions.Up, RemoveX, RowY(0));

            Assert.Equal(new[] { "beta", "gamma" }, Rows());
        }

        [Fact]
        public void TouchesOffTheHandleOrOffTheRemoveViewChangeNothing()
        {
            ShowItems();
            var c = Controller();
            c.RemoveEnabled = true;
            c.RemoveMode = DragSortController.ClickRemove;
            c.SetClickRemoveId(Resource.Id.remove);

            Stroke(NameX, RowY(0), NameX, RowY(2));
            Touch(MotionEventActions.Down, NameX, RowY(1));
            Touch(MotionEventActions.Up, NameX, RowY(1));

            Assert.Equal(Names, Rows());
        }

        [Fact]
        public void RemovingAPositionPastTheRowsThrowsAndKeepsThem()
        {
            var adapter = ShowItems();

            Assert.Throws<Java.Lang.IndexOutOfBoundsException>(() => adapter.Remove(3));

            Assert.Equal(3, adapter.Count);
            Assert.Equal(Names, Rows());
        }

        [Fact]
        public void ANewCursorStartsInItsOwnOrderAndTheOldOneIsClosed()
        {
            var adapter = ShowItems();
            var old = adapter.Cursor;
            adapter.Remove(0);

            adapter.ChangeCursor(Cursor());

            Assert.True(old.IsClosed);
            Assert.Equal(0, adapter.GetCursorPosition(0));
            Assert.Equal(Names, Rows());
        }

        [Fact]
        public void AFromColumnTheCursorLacksIsRefused()
        {
            Assert.Throws<Java.Lang.IllegalArgumentException>(() =>
                new SimpleDragSortCursorAdapter(context, Resource.Layout.row, Cursor(), new[] { "title" }, new[] { Resource.Id.name }));
        }

        [Fact]
        public void TheJavaSideCallsTheOverridesOfACSharpSubclass()
        {
            list.Adapter = new UpperCaseAdapter(context, Cursor());

            Assert.Equal(Names.Select(n => n.ToUpperInvariant()), Rows());
        }

        [Fact]
        public void AViewBinderWrittenInCSharpBindsTheViewsItTakes()
        {
            var adapter = new SimpleDragSortCursorAdapter(context, Resource.Layout.row, Cursor(), new[] { "name" }, new[] { Resource.Id.name });
            adapter.ViewBinder = new NumberingBinder();

            list.Adapter = adapter;

            Assert.Equal(new[] { "0. alpha", "1. beta", "2. gamma" }, Rows());
        }

        [Fact]
        public void AFloatViewManagerWrittenInCSharpIsToldWhereTheFloatViewGoes()
        {
            ShowItems();
            var tracker = new FloatTracker();
            list.SetFloatViewManager(tracker);

            Assert.True(list.StartDrag(1, SortFlags, 10, 20));
            Touch(MotionEventActions.Move, 50, 300);
            Touch(MotionEventActions.Up, 50, 300);

            Assert.Equal(new[] { "40,280", "40,280" }, tracker.Moves);
            Assert.True(tracker.Destroyed);
            Assert.Equal(new[] { "alpha", "gamma", "beta" }, Rows());
        }
    }
}
