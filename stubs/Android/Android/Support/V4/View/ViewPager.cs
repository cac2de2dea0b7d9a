// Stand-in of the support library v4 ViewPager, PagerAdapter and FragmentStatePagerAdapter: the pager shows the
// adapter's current page; a fragment adapter adds that page's fragment into the pager through its manager.
using System;
using Android.Content;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;

namespace Android.Support.V4.View
{
    public partial class ViewPager : ViewGroup
    {
        PagerAdapter adapter;
        int current;
        Java.Lang.Object page;

        public ViewPager(Context context) : base(context) { }
        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<PageSelectedEventArgs> PageSelected;

        public PagerAdapter Adapter
        {
            get { return adapter; }
            set
            {
                if (adapter != null && page != null)
                    adapter.DestroyItem(this, current, page);
                adapter = value;
                current = 0;
                page = null;
                ShowPage();
            }
        }

        public int CurrentItem
        {
            get { return current; }
            set
            {
                if (adapter == null || value < 0 || value >= adapter.Count || value == current)
                    return;
                if (page != null)
                    adapter.DestroyItem(this, current, page);
                current = value;
                ShowPage();
                if (PageSelected != null)
                    PageSelected(this, new PageSelectedEventArgs(value));
            }
        }

        void ShowPage()
        {
            if (adapter == null || adapter.Count == 0)
                return;
            adapter.StartUpdate(this);
            page = adapter.InstantiateItem(this, current);
            adapter.SetPrimaryItem(this, current, page);
            adapter.FinishUpdate(this);
        }


        public class PageSelectedEventArgs : EventArgs
        {
            public PageSelectedEventArgs(int position) { P0 = position; }
            public int P0 { get; private set; }
        }
    }

    public abstract partial class PagerAdapter : Java.Lang.Object
    {
        public abstract int Count { get; }
        public virtual void StartUpdate(ViewGroup container) { }
        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) { return null; }
        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object obj) { }
        public virtual void FinishUpdate(ViewGroup container) { }
        public virtual bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj) { return false; }
        public virtual void NotifyDataSetChanged() { }
    }
}

namespace Android.Support.V4.App
{
    public abstract partial class FragmentStatePagerAdapter : Android.Support.V4.View.PagerAdapter
    {
        readonly FragmentManager manager;
        FragmentTransaction transaction;

        protected FragmentStatePagerAdapter(FragmentManager fm) { manager = fm; }

        public abstract Fragment GetItem(int position);

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            var f = GetItem(position);
            (transaction ?? (transaction = manager.BeginTransaction())).Add(container.Id, f);
            return f;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object obj)
        {
            (transaction ?? (transaction = manager.BeginTransaction())).Remove((Fragment)obj);
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (transaction == null)
                return;
            transaction.CommitAllowingStateLoss();
            transaction = null;
            manager.ExecutePendingTransactions();
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object obj) { return ((Fragment)obj).View == view; }
    }
}
