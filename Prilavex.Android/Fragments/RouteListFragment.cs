/*
 * Shows the user's own routes, as returned by DataService.GetMyRouteList, in a drag-sort list
 * whose rows come from a cursor built over that list. When the activity is created, loading is
 * handed to RouteListGetRoutesTask. LoadData fills _routeList, and SetRouteListAdapter must run
 * after it because it reads that list and wires the adapter's click and remove callbacks. The edit
 * button switches the adapter into and out of edit mode. Removing a row stores the route in
 * _selectedRoute and starts RouteListRemoveRoutesTask; Remove then deletes that route.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Database;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Selvanor.Android.Dslv;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Adapters;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class RouteListFragment : BaseFragment
    {
        #region Vars

        private Button _editButton;
        private DragSortListView _listView;
        /// <summary>
        /// Declared as the drag-sort cursor adapter but only ever created as a RouteListAdapter,
        /// which the casts in Edit and SetRouteListAdapter depend on.
        /// </summary>
        private SimpleDragSortCursorAdapter _adapter;

        private List<Route> _routeList;

        /// <summary>
        /// Set by RemoveRoute before the removal task starts and read by Remove, so Remove has
        /// nothing to act on until RemoveRoute has run.
        /// </summary>
        private Route _selectedRoute;

        #endregion

        #region Constructors

        public RouteListFragment() { }

        #endregion

        #region Properties

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.route_list, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            CurrentTask = new RouteListGetRoutesTask(this);
            CurrentTask.Execute(null);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.fragment_route_list_edit_button, out _editButton);
            GetView(Resource.Id.fragment_route_list_list, out _listView);

            _editButton.Click += Edit;
        }

        private void Edit(object sender, EventArgs e)
        {
            ((Button)sender).Selected = !((Button)sender).Selected;
            if (((Button)sender).Selected)
            {
                ((Button)sender).Text = Resources.GetString(Resource.String.back);
            }
            else
            {
                ((Button)sender).Text = Resources.GetString(Resource.String.edit);
            }

            ((RouteListAdapter)_adapter).EditMode = ((Button)sender).Selected;
            // Tells the list its current rows are no longer valid, so they are drawn again under
            // the new EditMode.
            _adapter.NotifyDataSetInvalidated();
        }

        #endregion

        #region Methods

        private void GoToRouteInfo(Route r)
        {
            RouteInfoFragment fragment = new RouteInfoFragment();
            // RouteID is static, so it is set on the class and shared by every RouteInfoFragment,
            // not only this new instance.
            RouteInfoFragment.RouteID = r.RouteId;

            ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
        }

        public override void OnDestroy()
        {
            if (_adapter != null)
            {
                // Dispose and then null the field, so a later call finds nothing to release.
                _adapter.Dispose();
                _adapter = null;
            }
            base.OnDestroy();
        }

        public void LoadData()
        {
            _routeList = DataService.GetMyRouteList();
        }

        public void SetRouteListAdapter()
        {
            // Needs LoadData to have filled _routeList first; the list itself is handed to the
            // adapter as well as copied into the cursor below.
            _adapter = new RouteListAdapter(this, Resource.Layout.route_list_item, _routeList);

            _listView.Adapter = _adapter;

            // The "_id" column holds the list index, so cursor row i maps back to _routeList[i]:
            // routes A, B and C give the rows (0, A), (1, B) and (2, C).
            MatrixCursor cursor = new MatrixCursor(new string[] { "_id", "name" });
            for (int i = 0; i < _routeList.Count; i++)
            {
                cursor.NewRow().Add(i).Add(_routeList[i].Title);
            }

            _adapter.ChangeCursor(cursor);

            ((RouteListAdapter)_adapter).ClickRoute = new Action<Route>(GoToRouteInfo);
            ((RouteListAdapter)_adapter).OnRemove = new Action<int>(RemoveRoute);
        }

        /// <summary>
        /// position is an index into _routeList, the same index used as the cursor's _id.
        /// </summary>
        public void RemoveRoute(int position)
        {
            _selectedRoute = _routeList[position];

            CurrentTask = new RouteListRemoveRoutesTask(this);
            CurrentTask.Execute(null);
        }

        public void Remove()
        {
            // Deletes the route saved by RemoveRoute, using the login and password kept in
            // preferences.
            DataService.RemoveRoute(_selectedRoute.RouteId, PrilavexApplication.PreferencesManager.GetLogin(), PrilavexApplication.PreferencesManager.GetPassword());
        }

        #endregion
    }
}
