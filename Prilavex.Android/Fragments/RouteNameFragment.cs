/*
 * Lets the user set the title and description of the route whose id is held in the static RouteId,
 * then moves on to that route's info screen. InitializeWidgets starts RouteNameTask, and LoadData
 * fetches both the Route and its RouteDetail for RouteId. Pressing next writes the typed text into
 * both objects, saves them through DataService.UpdateRoute and opens RouteInfoFragment marked as
 * reached from route making.
 */
using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class RouteNameFragment : BaseFragment
    {
        #region Vars

        private Button _next;
        private EditText _name;
        private EditText _description;

        private Route _route;
        private RouteDetail _details;

        #endregion

        #region Constructors

        public RouteNameFragment() { }

        #endregion

        #region Properties

        /// <summary>
        /// Static, so it is shared by every instance and has to be set before this fragment loads
        /// its data.
        /// </summary>
        public static string RouteId { get; set; }

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.route_name, container, false);
        }

        public void LoadData()
        {
            _route = DataService.GetRouteById(RouteId);
            _details = DataService.GetRouteDetails(RouteId, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.fragment_route_name_route_name, out _name);
            GetView(Resource.Id.fragment_route_name_description, out _description);
            GetView(Resource.Id.fragment_route_name_next, out _next);

            _next.Click += NextClick;

            CurrentTask = new RouteNameTask(this);
            CurrentTask.Execute(null);
        }

        private void NextClick(object sender, EventArgs e)
        {
            Update();

            RouteInfoFragment fragment = new RouteInfoFragment();
            RouteInfoFragment.RouteID = RouteId;
            // Tells the info screen it was reached from the route-making flow.
            fragment.PreviousView = RouteInfoFragment.Previous.MAKE_ROUTE;

            ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
        }

        /// <summary>
        /// Both _route and _details receive the same title and description, which needs LoadData to
        /// have filled them first.
        /// </summary>
        private void Update()
        {
            _route.Title = _name.Text;
            _route.Description = _description.Text;

            _details.Title = _name.Text;
            _details.Description = _description.Text;

            DataService.UpdateRoute(_route, _details);
        }

        #endregion

        #region Methods

        #endregion
    }
}
