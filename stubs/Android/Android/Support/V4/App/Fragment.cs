// Stand-in of the support library v4 Fragment (Android.Support.V4.App.Fragment): a part of an activity's screen
// with its own lifecycle, driven by the FragmentManager it is added to.
using System;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;

namespace Android.Support.V4.App
{
    public partial class Fragment : Java.Lang.Object
    {
        internal int State;             // 0 none, 1 created, 2 view and activity created, 3 started, 4 resumed
        internal bool FromLayout;
        FragmentManager childManager;

        public Fragment() { }

        public FragmentActivity Activity { get; internal set; }
        public FragmentManager FragmentManager { get; internal set; }
        internal Fragment ParentFragment { get; set; }
        public FragmentManager ChildFragmentManager
        {
            get { return childManager ?? (childManager = new FragmentManager(Activity, this)); }
        }
        internal FragmentManager ChildManagerOrNull { get { return childManager; } }
        public global::Android.Views.View View { get; internal set; }
        public string Tag { get; internal set; }
        public int Id { get; internal set; }
        public Bundle Arguments { get; set; }
        public bool IsAdded { get { return Activity != null && FragmentManager != null && FragmentManager.IsAdded(this); } }
        public bool IsDetached { get; internal set; }
        public bool IsHidden { get; internal set; }
        public bool IsRemoving { get; internal set; }
        public bool IsResumed { get { return State == 4; } }
        public bool IsVisible { get { return IsAdded && !IsHidden && View != null && View.Visibility == ViewStates.Visible; } }
        public Resources Resources { get { return Activity.Resources; } }
        public string GetString(int resId) { return Resources.GetString(resId); }
        public void StartActivity(Intent intent) { Activity.StartActivity(intent); }

        public virtual void OnAttach(Android.App.Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual global::Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnViewCreated(global::Android.Views.View view, Bundle savedInstanceState) { }
        public virtual void OnActivityCreated(Bundle savedInstanceState) { }
        public virtual void OnStart() { }
        public virtual void OnResume() { }
        public virtual void OnPause() { }
        public virtual void OnStop() { }
        public virtual void OnDestroyView() { }
        public virtual void OnDestroy() { }
        public virtual void OnDetach() { }
        public virtual void OnSaveInstanceState(Bundle outState) { }
        public virtual void OnHiddenChanged(bool hidden) { }

        /// <summary>Creates the fragment class by its .NET name or by the Java name Xamarin gives it
        /// (lower-cased namespace, a dot, the class name).</summary>
        public static Fragment Instantiate(Context context, string fname) { return Instantiate(context, fname, null); }

        public static Fragment Instantiate(Context context, string fname, Bundle args)
        {
            var type = Java.Lang.Class.TypeOf(fname);
            if (type == null || !typeof(Fragment).IsAssignableFrom(type))
                throw new InstantiationException("Unable to instantiate fragment " + fname + ": make sure class name exists, is public, and has an empty constructor that is public");
            var f = (Fragment)Activator.CreateInstance(type);
            f.Arguments = args;
            return f;
        }

        public class InstantiationException : Java.Lang.RuntimeException
        {
            public InstantiationException(string message) : base(message) { }
        }
    }
}
