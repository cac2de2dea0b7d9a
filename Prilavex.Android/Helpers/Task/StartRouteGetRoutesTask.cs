/*
 * Loads route data for a StartRouteFragment on the background thread and hands control back to it
 * on the UI thread. DoInBackground calls LoadData only when the attached fragment is a
 * StartRouteFragment. OnPostExecute then runs AfterLoadData through the activity's RunOnUiThread.
 */
using Android.App;
using Prilavex.Android.Fragments;
using Prilavex.Controlls;
using Java.Lang;

namespace Prilavex.Android.Helpers.Task
{
    public class StartRouteGetRoutesTask : SuperAsyncTask<object, object, object>
    {
        public StartRouteGetRoutesTask(BaseFragment fragment)
            : base(fragment, Resource.Layout.layout_route_list, Resource.Layout.view_load)
        {
        }

        protected override Object DoInBackground(params Object[] native_parms)
        {
            try
            {
                if (TaskFragment != null && TaskFragment is StartRouteFragment)
                {
                    ((StartRouteFragment) TaskFragment).LoadData();
                }
            }
            catch (System.Exception)
            {
                // No CancelMessage is set here, so the base OnCancelled hides the progress bar
                // without showing an error.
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
            base.OnPostExecute(result);
            TaskFragment.Activity.RunOnUiThread(
                () =>
                {
                    ((StartRouteFragment)TaskFragment).AfterLoadData();
                });
        }
    }
}
