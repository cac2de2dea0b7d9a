/*
 * Loads settings data off the UI thread, then finishes the work on the UI thread. The background
 * step calls LoadData on the task's fragment when it is a SettingsFragment or
 * SettingsStartFragment. The post-execute step then queues that fragment's AfterLoadData through
 * its activity's RunOnUiThread.
 */
using Android.App;
using Prilavex.Android.Fragments;
using Prilavex.Controlls;
using Java.Lang;

namespace Prilavex.Android.Helpers.Task
{
    public class SettingsTask : SuperAsyncTask<object, object, object>
    {
        public SettingsTask(BaseFragment fragment)
            : base(fragment, Resource.Layout.layout_route_list, Resource.Layout.view_load)
        {
        }

        /// <summary>
        /// The parameters are ignored and null is always returned, so any loaded data stays with
        /// the fragment between LoadData and AfterLoadData.
        /// </summary>
        protected override Object DoInBackground(params Object[] native_parms)
        {
            try
            {
                if (TaskFragment != null && TaskFragment is SettingsFragment)
                {
                    ((SettingsFragment) TaskFragment).LoadData();
                }

                if (TaskFragment != null && TaskFragment is SettingsStartFragment)
                {
                    ((SettingsStartFragment) TaskFragment).LoadData();
                }
            }
            catch (System.Exception ex)
            {
                // Any loading exception stores its message, sets Finish and cancels the task; a
                // cancelled AsyncTask does not get OnPostExecute, so AfterLoadData is skipped.
                CancelMessage = ex.Message;
                Finish = true;
                Cancel(true);
            }

            return null;
        }

        protected override void OnAfterExecute()
        {
            
        }

        protected override void OnPostExecute(Object result)
        {
            // The base post-execute handling runs before AfterLoadData is queued.
            base.OnPostExecute(result);
            if (TaskFragment != null && TaskFragment is SettingsFragment)
            {
                TaskFragment.Activity.RunOnUiThread(
                                    () =>
                                    {
                                        ((SettingsFragment)TaskFragment).AfterLoadData();
                                    });
            }

            if (TaskFragment != null && TaskFragment is SettingsStartFragment)
            {
                TaskFragment.Activity.RunOnUiThread(
                                    () =>
                                    {
                                        ((SettingsStartFragment) TaskFragment).AfterLoadData();
                                    });
            }
            
        }
    }
}
