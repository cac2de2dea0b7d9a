/*
 * Base for AsyncTasks tied to a BaseFragment. It shows a BorderlessProgressBar before running and
 * hides it on cancel or completion. OnPostExecute stores the result and, when the fragment's
 * DialogMap still holds the task's dialog id, runs PostExecution. PostExecution calls the subclass
 * hook OnAfterExecute and then CleanUp, which clears the dialog bookkeeping and detaches the
 * fragment.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;

using Prilavex.Controlls;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.Enums;

namespace Prilavex.Android.Helpers.Task
{
    /// <summary>
    /// Only Result is used by members here, as the type of TaskResult and of the OnPostExecute
    /// argument; the platform base is AsyncTask&lt;object, object, object&gt; regardless.
    /// </summary>
    public abstract class SuperAsyncTask<Params, Progress, Result> : AsyncTask<object, object, object>
    {
        private int mDialogId = -1;
        private int mDialogAlertId;
        private bool mShowProgress = true;
        protected bool ShowProgress { get { return mShowProgress; } set { mShowProgress = value; } }

        protected abstract void OnAfterExecute();
        public SuperAsyncTask(BaseFragment fragment) : this(fragment, 0, 0) { }
        public SuperAsyncTask(BaseFragment fragment, int dialogId, int dialogAlertId)
        {
            mDialogId = dialogId;
            mDialogAlertId = dialogAlertId;
            Attach(fragment);
        }

        public int DialogId { get { return mDialogId; } set { mDialogId = value; } }
        protected string CancelMessage { get; set; }
        /// <summary>
        /// Static, so one lock serializes progress dismissal across every task instance.
        /// </summary>
        private static object syncLock = new object();
        public bool Finish { get; set; }
        protected BaseFragment TaskFragment { get; set; }
		protected Result TaskResult { get; set; }

        protected BorderlessProgressBar ProgressDialog { get; set; }

        /// <summary>
        /// Needs TaskFragment attached and its Activity available when ShowProgress is true, since
        /// the progress bar is built from that activity.
        /// </summary>
        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            BaseFragment fragment = TaskFragment;
            if (ShowProgress)
            {
                ProgressDialog = new BorderlessProgressBar(fragment.Activity);
                if (ProgressDialog != null)
                    ProgressDialog.Show();
            }
            

        }

        protected override Object RunInBackground(params Object[] @params)
        {
            return null;
        }

        /// <summary>
        /// A null or empty CancelMessage, as left by LogAndCancel or a bare Cancel(true), skips the
        /// message; Finish is forwarded to ShowMessage.
        /// </summary>
        protected override void OnCancelled()
        {
            base.OnCancelled();
            if (!string.IsNullOrEmpty(CancelMessage))
            {
                TaskFragment.ShowMessage(MessageType.Error, CancelMessage, Finish);
            }
            HideProgress();
        }

        protected void OnPostExecute(Result result)
        {
            base.OnPostExecute(result);
            HideProgress();
            TaskResult = result;
            // The null check lets a detached task end quietly; a missing dialog id skips
            // PostExecution and so also skips CleanUp.
            if (TaskFragment != null && TaskFragment.DialogMap.ContainsKey(mDialogId))
                PostExecution();
        }

        /// <summary>
        /// If Dismiss throws, the exception is swallowed and the reference cleared, so a later call
        /// does not try again.
        /// </summary>
        protected void HideProgress()
        {
            lock (syncLock)
            {
                if (ProgressDialog != null)
                {
                    try
                    {
                        ProgressDialog.Dismiss();
                    }
                    catch
                    {
                        ProgressDialog = null;
                    }
                }
            }
        }


        public void DismissProgress()
        {
            lock (syncLock)
            {
                if (ProgressDialog != null)
                {
                    try
                    {
                        ProgressDialog.Dismiss();
                    }
                    catch
                    {
                        ProgressDialog = null;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels without setting CancelMessage, so OnCancelled shows no error message.
        /// </summary>
        protected void LogAndCancel(System.Exception ex, bool finish = false)
        {
            Finish = finish;
            Cancel(true);
        }

        /// <summary>
        /// Storing exception.Message makes OnCancelled show it as an error through the fragment,
        /// with finish passed along as Finish.
        /// </summary>
        protected void Cancel(System.Exception exception, bool finish = false)
        {
            CancelMessage = exception.Message;
            Finish = finish;
            Cancel(true);
        }

        public void Attach(BaseFragment fragment)
        {
            TaskFragment = fragment;
        }

        public void Detach()
        {
            TaskFragment = null;
        }

        /// <summary>
        /// OnAfterExecute runs only while the dialog id is still mapped, but CleanUp runs in either
        /// case.
        /// </summary>
        public bool PostExecution()
        {
            if (TaskFragment.DialogMap.ContainsKey(mDialogId))
            {
                OnAfterExecute();
            }

            return CleanUp();
        }

        /// <summary>
        /// The dialog, its map entry and CleanupTask are handled while TaskFragment is still set;
        /// Detach then nulls it, so this must be the last step touching the fragment.
        /// </summary>
        public bool CleanUp()
        {
            TaskFragment.Activity.RemoveDialog(mDialogId);
            TaskFragment.DialogMap.Remove(mDialogId);
            TaskFragment.CleanupTask();
            Detach();
            return true;
        }
    }
}
