/*
 * The FAVOURITES tab: the user's favourite routes or favourite points of interest, one list at a
 * time. A tap opens the route or the point; in edit mode an entry can be removed.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Adapters;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model.Android;

namespace Prilavex.Android.Fragments
{
    public class FavouritesFragment : BaseFragment
    {
        #region Vars

        private Button _editButton;
        private Button _routesButton;
        private Button _poisButton;
        private RelativeLayout _container;
        private ListView _list;
        private TextView _empty;

        private List<FavouriteDetail> _routes;
        private List<FavouritePoiDetail> _pois;
        private FavouriteRoutesAdapter _routesAdapter;
        private FavouritePoisAdapter _poisAdapter;
        private FavouritesTaskEnum _option = FavouritesTaskEnum.ROUTES;

        #endregion

        #region Constructors

        public FavouritesFragment() { }

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TabId = 1;
            return inflater.Inflate(Resource.Layout.layout_favourites, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.Edit, out _editButton);
            GetView(Resource.Id.routes, out _routesButton);
            GetView(Resource.Id.poi, out _poisButton);
            GetView(Resource.Id.Container, out _container);
            GetView(Resource.Id.favourite_list, out _list);
            GetView(Resource.Id.emptyElement, out _empty);

            _editButton.Click += EditClick;
            _routesButton.Click += (sender, e) => Show(FavouritesTaskEnum.ROUTES);
            _poisButton.Click += (sender, e) => Show(FavouritesTaskEnum.POIS);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);
            Show(_option);
        }

        #endregion

        #region Methods

        private void Show(FavouritesTaskEnum option)
        {
            _option = option;
            _routesButton.Selected = option == FavouritesTaskEnum.ROUTES;
            _poisButton.Selected = option == FavouritesTaskEnum.POIS;
            SetEditMode(false);

            CurrentTask = new FavouritesTask(this, _container, option);
            CurrentTask.Execute(null);
        }

        private void EditClick(object sender, EventArgs e)
        {
            SetEditMode(!_editButton.Selected);
        }

        private void SetEditMode(bool edit)
        {
            _editButton.Selected = edit;
            _editButton.Text = Resources.GetString(edit ? Resource.String.back : Resource.String.edit);
            if (_routesAdapter != null)
            {
                _routesAdapter.EditMode = edit;
                _routesAdapter.NotifyDataSetChanged();
            }
            if (_poisAdapter != null)
            {
                _poisAdapter.EditMode = edit;
                _poisAdapter.NotifyDataSetChanged();
            }
        }

        public void LoadRoutes()
        {
            _routes = DataService.GetFavoriteRoute(PrilavexApplication.Login, PrilavexApplication.Password);
        }

        public void LoadPois()
        {
            _pois = DataService.GetFavouritePOI(PrilavexApplication.Login, PrilavexApplication.Password);
        }

        public void SetRoutesAdapter()
        {
            _poisAdapter = null;
            _routesAdapter = new FavouriteRoutesAdapter(this, Resource.Layout.RouteItem, _routes);
            _routesAdapter.ClickRoute = GoToRoute;
            _routesAdapter.RemoveRoute += position => Remove(FavouritesTaskEnum.ROUTES, position);
            _list.Adapter = _routesAdapter;
            ShowEmpty(_routes.Count);
        }

        public void SetPoisAdapter()
        {
            _routesAdapter = null;
            _poisAdapter = new FavouritePoisAdapter(this, Resource.Layout.view_favorite_poi_item, _pois);
            _poisAdapter.ClickPOI = GoToPoi;
            _poisAdapter.RemovePoi += position => Remove(FavouritesTaskEnum.POIS, position);
            _list.Adapter = _poisAdapter;
            ShowEmpty(_pois.Count);
        }

        private void ShowEmpty(int count)
        {
            _empty.Visibility = count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void Remove(FavouritesTaskEnum option, int position)
        {
            CurrentTask = new UpdateFavouritesTask(this, option);
            CurrentTask.Execute(position);
        }

        /// <summary>Removes the favourite route at position, then reads the list again.</summary>
        public void RemoveFavoriteRoute(int position)
        {
            DataService.RemoveFavorite(PrilavexApplication.Login, PrilavexApplication.Password, _routes[position].RouteId);
            LoadRoutes();
        }

        /// <summary>Removes the favourite point at position, then reads the list again.</summary>
        public void RemoveFavoritePoi(int position)
        {
            DataService.RemoveFavoritePOI(PrilavexApplication.Login, PrilavexApplication.Password, _pois[position].PoiID);
            LoadPois();
        }

        public void RefreshRouteAdapter()
        {
            SetRoutesAdapter();
            SetEditMode(true);
        }

        public void RefreshPoiAdapter()
        {
            SetPoisAdapter();
            SetEditMode(true);
        }

        private void GoToRoute(FavouriteDetail favourite)
        {
            RouteInfoFragment.RouteID = favourite.RouteId;
            ((TabNavigatorActivity)Activity).NavigateTo(new RouteInfoFragment(), true);
        }

        private void GoToPoi(FavouritePoiDetail favourite)
        {
            PoiInfoFragment.POI_ID = favourite.PoiID;
            PoiInfoFragment.Route_ID = favourite.POI != null ? favourite.POI.routeID : null;
            ((TabNavigatorActivity)Activity).NavigateTo(new PoiInfoFragment(), true);
        }

        #endregion
    }
}
