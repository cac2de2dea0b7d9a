// Stand-in of the support library v4 FragmentManager and FragmentTransaction: fragments are added to containers of
// the activity's (or parent fragment's) view, replaced, detached and removed; committed transactions run on the UI
// queue, and those added to the back stack are undone by PopBackStack.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class FragmentManager : Java.Lang.Object
    {
        readonly FragmentActivity host;
        readonly Fragment parent;
        readonly List<Fragment> added = new List<Fragment>();
        readonly List<Fragment> active = new List<Fragment>();
        readonly List<FragmentTransaction> pending = new List<FragmentTransaction>();
        readonly List<FragmentTransaction> backStack = new List<FragmentTransaction>();
        int state;

        internal FragmentManager(FragmentActivity host, Fragment parent) { this.host = host; this.parent = parent; }

        public int BackStackEntryCount { get { return backStack.Count; } }
        public IList<Fragment> Fragments { get { return added.ToList(); } }

        internal bool IsAdded(Fragment f) { return added.Contains(f); }
        int Target { get { return parent == null ? state : parent.State; } }

        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }

        public Fragment FindFragmentByTag(string tag)
        {
            return added.LastOrDefault(f => f.Tag == tag) ?? active.LastOrDefault(f => f.Tag == tag);
        }

        public Fragment FindFragmentById(int id)
        {
            return added.LastOrDefault(f => f.Id == id) ?? active.LastOrDefault(f => f.Id == id);
        }

        internal void Enqueue(FragmentTransaction t)
        {
            pending.Add(t);
            Looper.MainLooper.Post(() => ExecutePendingTransactions());
        }

        public bool ExecutePendingTransactions()
        {
            bool any = false;
            while (pending.Count > 0)
            {
                var t = pending[0];
                pending.RemoveAt(0);
                Run(t);
                any = true;
            }
            return any;
        }

        public void PopBackStack() { Looper.MainLooper.Post(() => PopBackStackImmediate()); }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0)
                return false;
            var t = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            for (int i = t.Ops.Count - 1; i >= 0; i--)
            {
                var op = t.Ops[i];
                switch (op.Kind)
                {
                    case OpKind.Add: Remove(op.Fragment, false); break;
                    case OpKind.Replace:
                        Remove(op.Fragment, false);
                        foreach (var r in op.Removed)
                            Add(r);
                        break;
                    case OpKind.Remove: Add(op.Fragment); break;
                    case OpKind.Detach: Attach(op.Fragment); break;
                    case OpKind.Attach: Detach(op.Fragment); break;
                    case OpKind.Hide: Show(op.Fragment, false); break;
                    case OpKind.Show: Show(op.Fragment, true); break;
                }
            }
            return true;
        }

        void Run(FragmentTransaction t)
        {
            foreach (var op in t.Ops)
            {
                var f = op.Fragment;
                switch (op.Kind)
                {
                    case OpKind.Add:
                        f.Id = op.ContainerId;
                        if (op.Tag != null) f.Tag = op.Tag;
                        Add(f);
                        break;
                    case OpKind.Replace:
                        op.Removed = added.Where(a => a.Id == op.ContainerId && a != f).ToList();
                        foreach (var r in op.Removed)
                            Remove(r, t.AddToStack);
                        f.Id = op.ContainerId;
                        if (op.Tag != null) f.Tag = op.Tag;
                        Add(f);
                        break;
                    case OpKind.Remove: Remove(f, t.AddToStack); break;
                    case OpKind.Detach: Detach(f); break;
                    case OpKind.Attach: Attach(f); break;
                    case OpKind.Hide: Show(f, false); break;
                    case OpKind.Show: Show(f, true); break;
                }
            }
            if (t.AddToStack)
                backStack.Add(t);
        }

        void Add(Fragment f)
        {
            if (!active.Contains(f))
                active.Add(f);
            if (!added.Contains(f))
                added.Add(f);
            f.IsRemoving = false;
            f.IsDetached = false;
            MoveTo(f, Target);
        }

        void Remove(Fragment f, bool keep)
        {
            f.IsRemoving = true;
            added.Remove(f);
            MoveTo(f, keep ? Math.Min(f.State, 1) : 0);
            if (!keep)
                active.Remove(f);
        }

        void Detach(Fragment f)
        {
            if (f.IsDetached)
                return;
            f.IsDetached = true;
            added.Remove(f);
            MoveTo(f, Math.Min(f.State, 1));
        }

        void Attach(Fragment f)
        {
            if (!f.IsDetached)
                return;
            f.IsDetached = false;
            if (!added.Contains(f))
                added.Add(f);
            MoveTo(f, Target);
        }

        void Show(Fragment f, bool show)
        {
            f.IsHidden = !show;
            if (f.View != null)
                f.View.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
            f.OnHiddenChanged(!show);
        }

        /// <summary>Moves every added fragment to the host's new state.</summary>
        internal void MoveAll(int newState)
        {
            state = newState;
            foreach (var f in added.ToList())
                MoveTo(f, Target);
        }

        ViewGroup Container(int id)
        {
            if (id == 0)
                return null;
            var v = parent != null ? (parent.View == null ? null : parent.View.FindViewById(id)) : host.FindViewById(id);
            return v as ViewGroup;
        }

        void MoveTo(Fragment f, int target)
        {
            if (f.IsDetached && target > 1)
                target = 1;
            while (f.State < target)
            {
                switch (f.State)
                {
                    case 0:
                        f.Activity = host;
                        f.FragmentManager = this;
                        f.ParentFragment = parent;
                        f.OnAttach(host);
                        f.OnCreate(null);
                        break;
                    case 1:
                        if (f.View == null)
                            CreateView(f, Container(f.Id));
                        f.OnActivityCreated(null);
                        break;
                    case 2: f.OnStart(); break;
                    case 3: f.OnResume(); break;
                }
                f.State++;
                if (f.ChildManagerOrNull != null)
                    f.ChildManagerOrNull.MoveAll(f.State);
            }
            while (f.State > target)
            {
                if (f.ChildManagerOrNull != null)
                    f.ChildManagerOrNull.MoveAll(f.State - 1);
                switch (f.State)
                {
                    case 4: f.OnPause(); break;
                    case 3: f.OnStop(); break;
                    case 2:
                        f.OnDestroyView();
                        if (f.View != null && f.View.Parent != null)
                            f.View.Parent.RemoveView(f.View);
                        f.View = null;
                        break;
                    case 1:
                        f.OnDestroy();
                        f.OnDetach();
                        f.Activity = null;
                        break;
                }
                f.State--;
            }
        }

        void CreateView(Fragment f, ViewGroup container)
        {
            f.View = f.OnCreateView(LayoutInflater.From(host), container, null);
            if (f.View == null)
                return;
            if (container != null && !f.FromLayout)
                container.AddView(f.View);
            if (f.IsHidden)
                f.View.Visibility = ViewStates.Gone;
            f.OnViewCreated(f.View, null);
        }

        /// <summary>For the layout inflater: a &lt;fragment class="..." android:tag="..."/&gt; of a layout inflated in a
        /// FragmentActivity. Finds the fragment by tag or id, else creates it, adds it to the activity's manager and
        /// returns its view.</summary>
        public static global::Android.Views.View CreateFromLayout(Context context, string className, string tag, int id, ViewGroup parent)
        {
            var activity = context as FragmentActivity;
            if (activity == null)
                throw new Java.Lang.RuntimeException("a <fragment> needs a FragmentActivity, not " + (context == null ? "null" : context.GetType().Name));
            var fm = activity.SupportFragmentManager;
            var f = (tag != null ? fm.FindFragmentByTag(tag) : null) ?? (id != 0 ? fm.FindFragmentById(id) : null);
            if (f == null)
            {
                f = Fragment.Instantiate(context, className);
                f.FromLayout = true;
                f.Tag = tag;
                f.Id = id;
                fm.active.Add(f);
                fm.added.Add(f);
                fm.MoveTo(f, 1);
            }
            if (f.View == null)
                fm.CreateView(f, parent);
            if (f.View != null && id != 0)
                f.View.Id = id;
            if (fm.Target > 1)
                fm.MoveTo(f, fm.Target);
            return f.View;
        }

        internal enum OpKind { Add, Replace, Remove, Detach, Attach, Hide, Show }

        internal class Op
        {
            public OpKind Kind;
            public Fragment Fragment;
            public int ContainerId;
            public string Tag;
            public List<Fragment> Removed = new List<Fragment>();
        }
    }

    public partial class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        internal readonly List<FragmentManager.Op> Ops = new List<FragmentManager.Op>();
        internal bool AddToStack;
        internal string Name;
        bool committed;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        FragmentTransaction Op(FragmentManager.OpKind kind, Fragment f, int containerId = 0, string tag = null)
        {
            Ops.Add(new FragmentManager.Op { Kind = kind, Fragment = f, ContainerId = containerId, Tag = tag });
            return this;
        }

        public FragmentTransaction Add(Fragment fragment, string tag) { return Op(FragmentManager.OpKind.Add, fragment, 0, tag); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment) { return Op(FragmentManager.OpKind.Add, fragment, containerViewId); }
        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) { return Op(FragmentManager.OpKind.Add, fragment, containerViewId, tag); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment) { return Op(FragmentManager.OpKind.Replace, fragment, containerViewId); }
        public FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag) { return Op(FragmentManager.OpKind.Replace, fragment, containerViewId, tag); }
        public FragmentTransaction Remove(Fragment fragment) { return Op(FragmentManager.OpKind.Remove, fragment); }
        public FragmentTransaction Detach(Fragment fragment) { return Op(FragmentManager.OpKind.Detach, fragment); }
        public FragmentTransaction Attach(Fragment fragment) { return Op(FragmentManager.OpKind.Attach, fragment); }
        public FragmentTransaction Hide(Fragment fragment) { return Op(FragmentManager.OpKind.Hide, fragment); }
        public FragmentTransaction Show(Fragment fragment) { return Op(FragmentManager.OpKind.Show, fragment); }
        public FragmentTransaction AddToBackStack(string name) { AddToStack = true; Name = name; return this; }
        public bool IsEmpty { get { return Ops.Count == 0; } }

        public int Commit()
        {
            if (committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            manager.Enqueue(this);
            return AddToStack ? manager.BackStackEntryCount : -1;
        }

        public int CommitAllowingStateLoss() { return Commit(); }
    }
}
