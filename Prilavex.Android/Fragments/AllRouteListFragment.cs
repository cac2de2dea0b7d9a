/*
 * Lists all cycling routes, or only one region's routes when Region is set, sorted by length or by
 * price, and opens a route's details on click. The two sort buttons act as a toggle. Clicking the
 * unselected one hides the list, records the sort type and runs an AllRoutesTask with that type,
 * assigned to CurrentTask so BaseFragment can reattach or cancel it. LoadRoutesByLength and
 * LoadRoutesByPrice fill routeList from DataService. SetRoutesAdapter needs routeList already
 * filled, and it shows the list again.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Adapters;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Prilavex.Model.Android.Enums;
using System;
using System.Collections.Generic;
using Android.Database;

namespace Prilavex.Android.Fragments
{
    public class AllRouteListFragment : BaseFragment
	{
		#region Fields
		private AllRouteListFragmentType type;
		private List<Route> routeList;

		private Button _lengthSortButton;
		private Button _priceSortButton;

		private ListView _routeListView;
		private AllRouteListAdapter adapter;

		private TextView _title;
		#endregion

		#region Enum
		public enum AllRouteListFragmentType
		{
			LENGTH,
			PRICE
		}
		#endregion

		#region Properties

		public AllRouteListFragmentType Type
		{
			get
			{
				return type;
			}

			set
			{
				type = value;
			}
		}

		/// <summary>
		/// OTHER means no region: the load methods send an empty filter and InitializeWidgets keeps
		/// the layout's title.
		/// </summary>
		private RegionEnum _region = RegionEnum.OTHER;
		public RegionEnum Region{
			get{
				return _region;
			}
			set{
				_region = value;
			}
		}
		#endregion

		#region Button events
		void LengthSortButtonClick(object sender, EventArgs e){
			// Only an unselected button reacts, so clicking the active sort again starts no second
			// task.
			if (_lengthSortButton.Selected == false){
				_routeListView.Visibility = ViewStates.Invisible;
				_lengthSortButton.Selected = true;
				_priceSortButton.Selected = false;
				type = AllRouteListFragmentType.LENGTH;

				CurrentTask = new AllRoutesTask(this, AllRouteListFragmentType.LENGTH);
				CurrentTask.Execute();
			}
		}
		void PriceSortButtonClick(object sender, EventArgs e){
			if (_priceSortButton.Selected == false){
				_routeListView.Visibility = ViewStates.Invisible;
				_priceSortButton.Selected = true;
				_lengthSortButton.Selected = false;
				type = AllRouteListFragmentType.PRICE;

				CurrentTask = new AllRoutesTask(this, AllRouteListFragmentType.PRICE);
				CurrentTask.Execute();
			}
		}
		#endregion

		private void GoToRouteInfo(Route route){
			RouteInfoFragment rif = new RouteInfoFragment ();
			// RouteID is assigned through the RouteInfoFragment type, not on rif; the region and
			// previous-view marker are set on the instance.
			RouteInfoFragment.RouteID = route.RouteId;
			rif.PreviousView = RouteInfoFragment.Previous.ALLE_ROUTES;
			rif.Region = this.Region;
			((TabNavigatorActivity)this.Activity).NavigateTo(rif, true);
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.AllRouteList, container, false);
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			// The base call runs InitializeWidgets first, which leaves both buttons unselected.
			// The simulated length click therefore passes its guard, and the first load is always
			// sorted by length.
			LengthSortButtonClick (null, null);
		}

		protected override void InitializeWidgets()
		{
			GetView<Button> (Resource.Id.allroutelist_lengthsortbutton, out _lengthSortButton);
			GetView<Button> (Resource.Id.allroutelist_pricesortbutton, out _priceSortButton);
			GetView<ListView> (Resource.Id.allroutelist_routes, out _routeListView);
			GetView<TextView>(Resource.Id.allroutelist_title, out _title);

			_priceSortButton.Click += PriceSortButtonClick;
			_lengthSortButton.Click += LengthSortButtonClick;

			// Both start unselected so that the first click on either button, real or simulated,
			// is not ignored.
			_lengthSortButton.Selected = false;
			_priceSortButton.Selected = false;

			if (this.Region != RegionEnum.OTHER) {
				_title.Text = ((BaseActivity)this.Activity).GetRegionName(this.Region);
			}
		}

		/// <summary>
		/// The adapter is disposed before the base teardown, which disposes the widgets collected
		/// by GetView.
		/// </summary>
		public override void OnDestroy ()
		{
			if (adapter != null) {
				adapter.ChangeCursor (null);
				adapter.Dispose ();
				adapter = null;
			}

			base.OnDestroy ();
		}
			
		public void LoadRoutesByLength() 
		{
			// With no region the filter stays empty; a region whose enum value is 2 gives
			// "region2".
			string filter = string.Empty;
			if (this.Region != RegionEnum.OTHER) {
				filter = "region" + ((int)this.Region);
			}
			routeList = DataService.GetRouteListByDistance(filter, null, null, false) ;
		}
		public void LoadRoutesByPrice()
		{
			string filter = string.Empty;
			if (this.Region != RegionEnum.OTHER) {
				filter = "region" + ((int)this.Region);
			}
			routeList = DataService.GetRouteListByPrice(filter, null, null, false);
		}

		public void SetRoutesAdapter()
		{
			_routeListView.Visibility = ViewStates.Visible;
			// The adapter of the sort before is let go with its cursor.
			if (adapter != null) {
				adapter.ChangeCursor(null);
				adapter.Dispose();
			}
			this.adapter = new AllRouteListAdapter(this, Resource.Layout.AllRouteListItem, routeList, type);
			_routeListView.Adapter = adapter;
			// Builds one cursor row per route, with _id set to the list position and name set to
			// the title. For example, three routes give rows (0, first title), (1, second title)
			// and (2, third title).
			MatrixCursor matrixCursor = new MatrixCursor(new string[] { "_id", "name" });
			for (int i = 0; i < routeList.Count; i++) {
				matrixCursor.NewRow().Add(i).Add(routeList[i].Title);
			}
			adapter.ChangeCursor(matrixCursor);
			// The click handler is set after the cursor swap and is routed to GoToRouteInfo.
			adapter.ClickRoute = new Action<Route>(GoToRouteInfo);
		}
		
	}
}
