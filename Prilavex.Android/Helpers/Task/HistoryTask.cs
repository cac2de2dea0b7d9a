/*
 * Loads history data while a layout container is hidden, then shows the container again and
 * rebinds the history adapter. OnPreExecute hides the container, DoInBackground calls LoadHistory,
 * and OnPostExecute makes the container visible and posts SetHistoryAdapter to the UI thread. A
 * failure while loading sets Finish and cancels the task.
 */
using System;
using Prilavex.Android.Fragments;
using Android.Widget;

namespace Prilavex.Android.Helpers.Task
{
    public class HistoryTask : SuperAsyncTask<object, object, object>
    {
        /// <summary>
        /// Held weakly so the task does not keep the layout alive. Each use reads Target and skips
        /// the visibility change when the view is gone.
        /// </summary>
        private readonly WeakReference containerRef;

        public HistoryTask(BaseFragment fragment, RelativeLayout container )
            : base(fragment)
        {
            containerRef = new WeakReference(container);
        }
 
        protected override void OnPreExecute()
        {
            base.OnPreExecute();

            RelativeLayout container = containerRef.Target as RelativeLayout;
            if (container != null)
            {
                // Invisible hides the content but keeps its space in the layout.
                container.Visibility = global::Android.Views.ViewStates.Invisible;
            }
        }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            try
            {
                if (TaskFragment != null && TaskFragment is HistoryFragment)
                {
                    ((HistoryFragment)TaskFragment).LoadHistory();
                }
            }
            catch (Exception ex)
            {
                Finish = true;
                base.Cancel(true);
            }

            return null;
        }

        protected override void OnAfterExecute()
        {
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);

            RelativeLayout container = containerRef.Target as RelativeLayout;
            if (container != null)
            {
                container.Visibility = global::Android.Views.ViewStates.Visible;
            }
            
            // Unlike DoInBackground, this cast has no type check, so the task must be built with a
            // HistoryFragment.
            TaskFragment.Activity.RunOnUiThread(() =>
            {
                ((HistoryFragment)TaskFragment).SetHistoryAdapter();
            });
        }
    }
}
