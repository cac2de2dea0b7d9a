// Stand-in of Android.App.LocalActivityManager: runs activities embedded in another one (their windows are shown
// inside the host's views) and passes the host's lifecycle on to them.
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class LocalActivityManager : Java.Lang.Object
    {
        readonly Activity parent;
        readonly Dictionary<string, Activity> activities = new Dictionary<string, Activity>();
        int state;     // 1 created, 3 started, 4 resumed

        public LocalActivityManager(Activity parent, bool singleMode) { this.parent = parent; }

        public Activity CurrentActivity { get; private set; }

        public void DispatchCreate(Bundle state) { this.state = 1; }

        /// <summary>Starts (or brings back) the activity under this id and returns its window.</summary>
        public Window StartActivity(string id, Intent intent)
        {
            Activity a;
            if (!activities.TryGetValue(id, out a))
            {
                a = (Activity)System.Activator.CreateInstance(intent.ComponentType);
                a.Attach(parent.Application, intent);
                activities[id] = a;
                a.PerformCreate(null);
                a.PerformStart();
                if (state == 4)
                    a.PerformResume();
            }
            CurrentActivity = a;
            return a.Window;
        }

        public Bundle SaveInstanceState() { return new Bundle(); }

        public void DispatchResume()
        {
            state = 4;
            foreach (var a in activities.Values)
                if (!a.IsResumed) a.PerformResume();
        }

        public void DispatchPause(bool finishing)
        {
            state = 3;
            foreach (var a in activities.Values)
                if (a.IsResumed) a.PerformPause();
        }

        public void DispatchStop()
        {
            state = 1;
            foreach (var a in activities.Values)
                a.PerformStop();
        }

        public void DispatchDestroy(bool finishing)
        {
            foreach (var a in activities.Values)
                a.PerformDestroy();
            activities.Clear();
            CurrentActivity = null;
        }
    }
}
