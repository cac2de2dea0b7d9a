/*
 * Abstract base for the app's fragments. It collects the views found by GetView so OnDestroy can
 * dispose them, and it reaches DataService and stored preferences through the activity and the
 * application. It also reattaches a background task that outlives the fragment. Subclasses
 * implement InitializeWidgets, which OnActivityCreated calls once Widgets exists. Each fragment
 * builds its alert dialogs with its own activity, so they go with the fragment.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using ActionbarSherlock.App;
using Android.App;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Enums;
using Prilavex.Android.Dialogs;
using Android.Content;
using Prilavex.Android.Util;
using Prilavex.Lib.Android;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Task;

namespace Prilavex.Android.Fragments
{
	public abstract class BaseFragment : SherlockFragment, IDialogInterfaceOnKeyListener
	{
        /// <summary>
        /// The fragment's message dialog and its no-data dialog; the key listener set on Message is
        /// the fragment.
        /// </summary>
        private AlertDialog _message;
        private AlertDialog _nodata_message;

        #region Protected abstract methods

        protected abstract void InitializeWidgets();

		#endregion

        #region ctor

        public BaseFragment()
        {
            // Maps dialog ids to flags; OnActivityCreated checks CurrentTask.DialogId against its
            // keys.
            DialogMap = new Dictionary<int, bool>();
        }

        #endregion

        #region Properties

        public int TabId
        {
            get;
            set;
        }

        /// <summary>
        /// Name of fragment
        /// </summary>
        public string TAG
        {
            get
            {
                return GetType().Name;
            }
        }

        public DataService DataService
        {
            get
            {
                // Throws InvalidOperationException whenever the activity is not a BaseActivity,
                // including when the fragment has no activity.
                if (this.Activity is BaseActivity)
                    return ((BaseActivity)this.Activity).DataService;
                else
                    throw new InvalidOperationException(); 
            }
        }

        protected PrilavexApplication PrilavexApplication
        {
            get
            {
                return (PrilavexApplication)this.Activity.ApplicationContext;
            }
        }

        public SharedPreferencesManager PreferencesManager
        {
            get
            {
                return this.PrilavexApplication.PreferencesManager;
            }
        }

        private AlertDialog Message
        {
            get
            {
                // Built once: it cannot be cancelled or closed by an outside touch, and OnKey
                // swallows the back key, so only its buttons close it.
                if (_message == null)
                {
                    _message = new AlertDialog.Builder(this.Activity).Create();
                    _message.SetCancelable(false);
                    _message.SetCanceledOnTouchOutside(false);
                    _message.SetOnKeyListener(this);
                }
                return _message;
            }
        }

        private AlertDialog NoDataMessage
        {
            get
            {
                if (_nodata_message == null)
                {
                    // Built once with default dialog settings, unlike Message.
                    _nodata_message = new AlertDialog.Builder(this.Activity).Create();
                }
                return _nodata_message;
            }
        }

        public Dictionary<int, bool> DialogMap
        {
            get;
            private set;
        }

        #region SuperAsyncTask

        protected SuperAsyncTask<object, object, object> CurrentTask
        {
            get;
            set; 
        }

		#endregion
        #endregion

        #region Methods

		protected List<View> Widgets
		{
			get;
			private set;
		}

        protected void GetView<T>(int id, out T field) where T: View
        {
            // With no view yet the field becomes null and nothing is recorded. Otherwise the
            // lookup result, even a null, is added to Widgets, which must already exist, so call
            // this only from InitializeWidgets.
            if (this.View == null)
            {
                field = null;
                return;
            }
            field = this.View.FindViewById<T>(id);  
			Widgets.Add(field);
        }

        protected virtual void BackButtonClick(object sender, EventArgs e)
        {
            this.FragmentManager.PopBackStack();
        }
		#endregion
        
        #region Override methods
        public override void OnActivityCreated(Bundle p0)
        {
            base.OnActivityCreated(p0);
            // Widgets is created before InitializeWidgets because GetView adds every view it finds
            // to it.
            Widgets = new List<View>();
            InitializeWidgets();

            // A task kept from before the fragment was recreated is attached to this instance. If
            // its dialog id is in DialogMap, PostExecution runs again here.
            if (CurrentTask != null)
            {
                CurrentTask.Attach(this);
                if (DialogMap.ContainsKey(CurrentTask.DialogId))
                    CurrentTask.PostExecution();
            }

			// The tab bar is hidden only for StartRouteFragment and MakeRouteFragment and shown
			// for every other fragment.
			if (this is StartRouteFragment || this is MakeRouteFragment) 
				((TabNavigatorActivity)this.Activity).HideTab (true);
			else
				((TabNavigatorActivity)this.Activity).HideTab (false);

        }

        public override void OnDestroy()
        {
			// Each widget is disposed and its slot cleared before the list is dropped, and an
			// unfinished task is cancelled. The whole teardown, including base.OnDestroy, sits
			// inside the try, so an exception skips the remaining steps and is discarded.
			try {
				// dispose widgets
				if (Widgets != null && Widgets.Count > 0)
				{
					for (int i = 0; i < Widgets.Count; i++)
					{
						if (Widgets[i] != null)
						{
							Widgets[i].Dispose();
							Widgets[i] = null;
						}
					}
					Widgets.Clear();
					Widgets = null;
				}
				if (CurrentTask != null && !CurrentTask.Finish)
					CurrentTask.Cancel(true);

				base.OnDestroy();
			} catch (Exception ex) {

			}
        }
        #endregion

        #region other methods

        public void CleanupTask()
        {
            // Only drops the reference; it does not cancel the task.
            if (CurrentTask != null)
                CurrentTask = null;
        }	

        /// <summary>
        /// Shows message with option repeat operation
        /// </summary>
        /// <param name="message">Message text</param>
        /// <param name="repeat">Action for repeat</param>
        /// <param name="button">Repeat button name</param>
        /// <param name="finish">When true fragment backward navigation is executed in case of OK button</param>
        public void ShowNoDataMessage(string message, Action repeat, string button, bool finish = false)
        {
            // Runs on the UI thread, so it can be called from a background task.
            this.Activity.RunOnUiThread(() =>
            {
                // If the no-data dialog is already showing, the call does nothing and this message
                // is not shown. The first button runs repeat when it is non-null. OK goes back
                // only when finish is true.
                if (!NoDataMessage.IsShowing)
                {
                    NoDataMessage.SetMessage(message);


                    NoDataMessage.SetButton(button, (o, args) =>
                    {
                        if (repeat != null)
                            repeat();
                    });
                    if (finish)
                        NoDataMessage.SetButton2("OK", (o, args) => { BackButtonClick(null, null); });
                    else
                        NoDataMessage.SetButton2("OK", (o, args) => { });
                    try
                    {
                        // Exceptions from Show are ignored, so a failed show leaves no trace.
                        NoDataMessage.Show();
                    }
                    catch { }
                }
            });
        }
        
        /// <summary>
        /// Shows message 
        /// </summary>
        /// <param name="messageType">Type of message</param>
        /// <param name="message">Message text</param>
        /// <param name="finish">When true activity is finished in case of OK button</param>
        public void ShowMessage(MessageType messageType, string message, bool finish = false)
        {
            this.Activity.RunOnUiThread(() =>
            {
                // The title is set before the IsShowing check, so it can change a dialog already
                // on screen. Other message types keep whatever title the dialog had last.
                switch (messageType)
                {
                    case MessageType.Error:
                        Message.SetTitle("Błąd");
                        break;
                    case MessageType.Info:
                        Message.SetTitle("Opgelet");
                        break;
                }
                if (!Message.IsShowing)
                {
                    Message.SetMessage(message);
                    // With finish set, OK closes the whole activity, not just this fragment.
                    if (finish)
                        Message.SetButton("OK", (o, args) => { Activity.Finish(); });
                    else
                        Message.SetButton("OK", (o, args) => { });
                    try
                    {
                        Message.Show();
                    }
                    catch { }
                }
            });
        }
		#endregion
                       
        protected void GoToLogin()
        {
            ((TabNavigatorActivity)this.Activity).NavigateTo(new SettingsLoginFragment (), true);
        }

		#region IDialogInterfaceOnKeyListener implementation

		public bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e)
		{
			// Returning true consumes Back, so the dialog cannot be dismissed with it; every other
			// key is passed on.
			if (keyCode == Keycode.Back)
				return true;
			else
				return false;
		}
		#endregion
	}
}
