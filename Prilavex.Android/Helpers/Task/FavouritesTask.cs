/*
 * Loads favourite routes or points of interest through a FavouritesFragment, choosing between them
 * with the option passed in. The container is hidden before loading and shown again when loading
 * completes, and then the matching adapter is bound. The container is held weakly and touched only
 * if it still exists.
 */
using System;
using Android.Widget;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers.ControllsModel;
using JavaLang = Java.Lang;

namespace Prilavex.Android.Helpers.Task
{
    public class FavouritesTask : SuperAsyncTask<object,object,object>
    {
        public FavouritesTask(BaseFragment fragment, RelativeLayout container, FavouritesTaskEnum option)
            : base(fragment)
        {
            // A WeakReference keeps the task from holding the layout alive while loading runs.
            this.containerRef = new WeakReference(container);
            this.option = option;
        }

        private readonly WeakReference containerRef;
        private readonly FavouritesTaskEnum option;

        #region implemented abstract members of AsyncTask

        protected override void OnPreExecute()
        {
            base.OnPreExecute();
            var view = containerRef.Target as RelativeLayout;
            if (view != null)
            {
                view.Visibility = global::Android.Views.ViewStates.Gone;
            }
        }

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            try
            {
                // Loading happens only when the task's fragment is a FavouritesFragment.
                if (TaskFragment != null && TaskFragment is FavouritesFragment)
                {
                    switch (option)
                    {
                        case FavouritesTaskEnum.ROUTES:
                            (this.TaskFragment as FavouritesFragment).LoadRoutes();
                            break;
                        case FavouritesTaskEnum.POIS:
                            (this.TaskFragment as FavouritesFragment).LoadPois();
                            break;
                    }
                }
            }
            catch (System.Exception)
            {
                // A failed load sets Finish and cancels the task. Android then skips
                // OnPostExecute, so the container stays hidden.
                Finish = true;
                this.Cancel(true);                
            }
            return null;
        }

        protected override void OnAfterExecute()
        {
        }

        protected override void OnPostExecute(Java.Lang.Object result)
        {
            base.OnPostExecute(result);
            var layout = containerRef.Target as RelativeLayout;
            if (layout != null)
            {
                layout.Visibility = global::Android.Views.ViewStates.Visible;
            }
            // OnPostExecute already runs on the UI thread, where RunOnUiThread executes the
            // adapter binding immediately.
            switch (option)
            {
                case FavouritesTaskEnum.ROUTES:
                    this.TaskFragment.Activity.RunOnUiThread(()=>{
                        (TaskFragment as FavouritesFragment).SetRoutesAdapter();
                    });
                break;
                case FavouritesTaskEnum.POIS:
                    this.TaskFragment.Activity.RunOnUiThread(()=>{
                        (TaskFragment as FavouritesFragment).SetPoisAdapter();
                    });
                break;
            }
        }
        #endregion
    }
}
