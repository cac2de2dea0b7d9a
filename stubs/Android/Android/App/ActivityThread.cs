// Stand-in of the phone's activity manager (android.app.ActivityThread): loads the app, creates its [Application],
// starts activities from intents and drives their lifecycle, and keeps the open dialogs and shown toasts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public static partial class ActivityThread
    {
        public static Assembly AppAssembly { get; private set; }
        public static Application Application { get; private set; }
        /// <summary>Started activities, the one in front last.</summary>
        public static readonly List<Activity> Activities = new List<Activity>();
        /// <summary>Dialogs on screen, the top one last.</summary>
        public static readonly List<Dialog> Dialogs = new List<Dialog>();
        /// <summary>Intents that name no activity of the app (system screens), in order.</summary>
        public static readonly List<Intent> ForeignIntents = new List<Intent>();
        static string packageName;

        public static Activity Current { get { return Activities.LastOrDefault(); } }
        public static string PackageName { get { return packageName ?? "app"; } }

        /// <summary>The folder holding the app's Resources/ (values, layout, drawable), Assets/ and AndroidManifest.xml:
        /// ANDROID_APP_DIR, else the app assembly's folder.</summary>
        public static string AppDir
        {
            get { return Environment.GetEnvironmentVariable("ANDROID_APP_DIR") ?? (AppAssembly == null ? "." : Path.GetDirectoryName(AppAssembly.Location)); }
        }

        /// <summary>Starts the app on a fresh UI thread (the calling thread): [Application].OnCreate, then the
        /// [Activity(MainLauncher = true)] activity; pumps the UI queue until idle.</summary>
        public static Application Launch(Assembly app)
        {
            Looper.PrepareMainLooper();
            Activities.Clear();
            Dialogs.Clear();
            ForeignIntents.Clear();
            Android.Widget.Toast.Shown.Clear();
            Android.Locations.LocationManager.Reset();
            Android.Content.SharedPreferencesFile.Reset();
            AppAssembly = app;
            string manifest = Path.Combine(AppDir, "AndroidManifest.xml");
            packageName = File.Exists(manifest) ? (string)XDocument.Load(manifest).Root.Attribute("package") : app.GetName().Name.ToLowerInvariant();
            var types = app.GetTypes();
            var resource = types.FirstOrDefault(t => t.Name == "Resource" && t.GetNestedType("Layout") != null) ?? types.FirstOrDefault(t => t.Name == "Resource");
            Android.Runtime.AppResources.Register(resource, Path.Combine(AppDir, "Resources"));
            var appType = types.FirstOrDefault(t => t.IsDefined(typeof(ApplicationAttribute), false)) ?? typeof(Application);
            Application = (Application)Activator.CreateInstance(appType);
            Application.AttachBase(new ContextImpl());
            Looper.Run(Application.OnCreate);
            var launcher = types.FirstOrDefault(t => t.GetCustomAttributes(typeof(ActivityAttribute), false).Cast<ActivityAttribute>().Any(a => a.MainLauncher));
            if (launcher == null)
                throw new InvalidOperationException("no activity with MainLauncher = true in " + app.GetName().Name);
            StartActivity(new Intent(Application, launcher));
            Looper.MainLooper.Pump();
            return Application;
        }

        /// <summary>Starts the intent's activity on the UI queue: the one in front is paused, the new one created,
        /// started and resumed, then the old one stopped.</summary>
        public static void StartActivity(Intent intent)
        {
            if (intent.ComponentType == null)
            {
                ForeignIntents.Add(intent);
                return;
            }
            Looper.MainLooper.Post(() =>
            {
                var previous = Current;
                if (previous != null)
                    previous.PerformPause();
                var activity = (Activity)Activator.CreateInstance(intent.ComponentType);
                activity.Attach(Application, intent);
                Activities.Add(activity);
                activity.PerformCreate(null);
                activity.PerformStart();
                activity.PerformResume();
                if (previous != null)
                    previous.PerformStop();
            });
        }

        /// <summary>Finishes an activity: it is paused, stopped and destroyed, and the one behind it comes back.</summary>
        internal static void Finish(Activity activity)
        {
            Looper.MainLooper.Post(() =>
            {
                if (!Activities.Contains(activity))
                    return;
                bool front = activity == Current;
                if (front)
                    activity.PerformPause();
                activity.PerformStop();
                activity.PerformDestroy();
                Activities.Remove(activity);
                Dialogs.RemoveAll(d => d.Context == activity);
                if (front && Current != null)
                {
                    Current.PerformRestart();
                    Current.PerformStart();
                    Current.PerformResume();
                }
            });
        }

        /// <summary>The back key: the top dialog gets it first, then the activity in front.</summary>
        public static void Back()
        {
            Looper.Run(() =>
            {
                var dialog = Dialogs.LastOrDefault();
                if (dialog != null)
                    dialog.DispatchBack();
                else if (Current != null)
                    Current.DispatchBack();
            });
        }

        /// <summary>The app's own base context: its package name and data folder.</summary>
        class ContextImpl : Context
        {
            public override string PackageName { get { return ActivityThread.PackageName; } }
        }
    }
}
