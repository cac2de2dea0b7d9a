/*
 * The HOME tab: a strip of start pictures with its page indicator, and the two ways into the
 * routes: the list of the user's routes and making a new route.
 */
using System;
using Android.OS;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Controlls;
using Prilavex.Android.Helpers.Adapters;

namespace Prilavex.Android.Fragments
{
    public class HomeFragment : BaseFragment
    {
        #region Vars

        private ViewPager _imagePager;
        private Pager _pager;
        private Button _routesButton;
        private Button _makeRouteButton;

        #endregion

        #region Constructors

        public HomeFragment() { }

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TabId = 0;
            return inflater.Inflate(Resource.Layout.layout_home, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.imagePager, out _imagePager);
            GetView(Resource.Id.Pager, out _pager);
            GetView(Resource.Id.buttonRoute, out _routesButton);
            GetView(Resource.Id.buttonMakeRoute, out _makeRouteButton);

            var adapter = new ImageAdapter(ChildFragmentManager);
            _imagePager.Adapter = adapter;
            _imagePager.PageSelected += (sender, e) => _pager.Select(e.P0);
            _pager.Initialize(adapter.Count, 20);

            _routesButton.Click += RoutesClick;
            _makeRouteButton.Click += MakeRouteClick;
        }

        #endregion

        #region Methods

        private void RoutesClick(object sender, EventArgs e)
        {
            ((TabNavigatorActivity)Activity).NavigateTo(new RouteListFragment(), true);
        }

        private void MakeRouteClick(object sender, EventArgs e)
        {
            ((TabNavigatorActivity)Activity).NavigateTo(new MakeRouteFragment(), true);
        }

        #endregion
    }
}
