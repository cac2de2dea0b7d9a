// Stand-in of Android.App.Activity (more of it): its window and content view, lifecycle driven by ActivityThread,
// the UI thread, managed dialogs (ShowDialog/OnCreateDialog) and the back key.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;

namespace Android.App
{
    public partial class Activity
    {
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();
        Window window;

        public Intent Intent { get; set; }
        public Application Application { get; private set; }
        public bool IsFinishing { get; private set; }
        /// <summary>True between OnResume and OnPause.</summary>
        public bool IsResumed { get; private set; }
        public virtual string Title { get; set; }

        public Window Window { get { return window ?? (window = new Window(this)); } }
        public IWindowManager WindowManager { get { return Android.Views.WindowManager.Instance; } }
        public virtual LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }

        internal void Attach(Application application, Intent intent)
        {
            Application = application;
            Intent = intent;
            AttachBaseContext(application);
        }

        internal void PerformCreate(Bundle state) { OnCreate(state); Dispatch(1); OnPostCreate(state); }
        internal void PerformStart() { OnStart(); Dispatch(2); Dispatch(3); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { IsResumed = true; OnResume(); Dispatch(4); OnPostResume(); }
        internal void PerformPause() { IsResumed = false; Dispatch(3); OnPause(); }
        internal void PerformStop() { Dispatch(2); OnStop(); }
        internal void PerformDestroy() { Dispatch(0); OnDestroy(); }

        /// <summary>Moves the activity's fragments to its state (0 none, 1 created, 2 activity created, 3 started, 4 resumed).</summary>
        internal virtual void Dispatch(int state) { }

        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnRestart() { }
        protected virtual void OnPostResume() { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }

        public virtual void SetContentView(int layoutResID) { Window.SetContentView(LayoutInflater.Inflate(layoutResID, null)); }
        public virtual void SetContentView(View view) { Window.SetContentView(view); }
        public virtual void SetContentView(View view, ViewGroup.LayoutParams p) { Window.SetContentView(view); }
        public void AddContentView(View view, ViewGroup.LayoutParams p) { Window.AddContentView(view); }

        public View FindViewById(int id) { return Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return Window.DecorView.FindViewById(id) as T; }

        static readonly object uiLock = new object();

        /// <summary>Runs now when called on the UI thread, else posts to the UI queue. With no phone started
        /// (a library used on its own) it runs now, one action at a time.</summary>
        public void RunOnUiThread(Action action)
        {
            var looper = Looper.MainLooper;
            if (looper.IsCurrentThread)
                action();
            else if (!looper.IsPrepared)
                lock (uiLock) action();
            else
                looper.Post(action);
        }

        public virtual void Finish()
        {
            if (IsFinishing)
                return;
            IsFinishing = true;
            ActivityThread.Finish(this);
        }

        public override void StartActivity(Intent intent) { ActivityThread.StartActivity(intent); }

        public ISharedPreferences GetPreferences(FileCreationMode mode) { return GetSharedPreferences(GetType().Name, mode); }

        public void StartManagingCursor(Android.Database.ICursor c) { }

        #region managed dialogs

        /// <summary>Shows the dialog with this id, made once by OnCreateDialog and kept until RemoveDialog.</summary>
        public void ShowDialog(int id) { ShowDialog(id, null); }

        public bool ShowDialog(int id, Bundle args)
        {
            Dialog dialog;
            if (!managedDialogs.TryGetValue(id, out dialog))
            {
                dialog = OnCreateDialog(id, args);
                if (dialog == null)
                    return false;
                managedDialogs[id] = dialog;
            }
            OnPrepareDialog(id, dialog, args);
            dialog.Show();
            return true;
        }

        public void RemoveDialog(int id)
        {
            Dialog dialog;
            if (managedDialogs.TryGetValue(id, out dialog))
            {
                dialog.Dismiss();
                managedDialogs.Remove(id);
            }
        }

        protected virtual Dialog OnCreateDialog(int id) { return null; }
        protected virtual Dialog OnCreateDialog(int id, Bundle args) { return OnCreateDialog(id); }
        protected virtual void OnPrepareDialog(int id, Dialog dialog) { }
        protected virtual void OnPrepareDialog(int id, Dialog dialog, Bundle args) { OnPrepareDialog(id, dialog); }

        #endregion

        #region keys

        /// <summary>The back key: the focused view of this activity's window gets it first, then OnKeyDown.</summary>
        internal void DispatchBack()
        {
            var e = new KeyEvent(KeyEventActions.Down, Keycode.Back);
            var focused = View.FocusedView;
            if (focused != null && focused.RootView == Window.DecorView && focused.IsShown && focused.DispatchKeyEvent(e))
                return;
            OnKeyDown(Keycode.Back, e);
        }

        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Back)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }

        public virtual void OnBackPressed() { Finish(); }

        #endregion
    }
}
