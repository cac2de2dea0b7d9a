/*
 * The HISTORY tab: the routes the user has ridden, newest as the data service gives them. A tap
 * opens the route; in edit mode an entry can be removed.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers.Adapters;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Prilavex.Model.Android;

namespace Prilavex.Android.Fragments
{
    public class HistoryFragment : BaseFragment
    {
        #region Vars

        private Button _editButton;
        private RelativeLayout _container;
        private ListView _list;
        private TextView _empty;

        private List<HistoryElementDetails> _history;
        private HistoryAdapter _adapter;

        #endregion

        #region Constructors

        public HistoryFragment() { }

        #endregion

        #region Override Methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TabId = 2;
            return inflater.Inflate(Resource.Layout.layout_history, container, false);
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.Edit, out _editButton);
            GetView(Resource.Id.Container, out _container);
            GetView(Resource.Id.favourite_list, out _list);
            GetView(Resource.Id.emptyElement, out _empty);

            _editButton.Click += EditClick;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            CurrentTask = new HistoryTask(this, _container);
            CurrentTask.Execute(null);
        }

        #endregion

        #region Methods

        private void EditClick(object sender, EventArgs e)
        {
            _editButton.Selected = !_editButton.Selected;
            _editButton.Text = Resources.GetString(_editButton.Selected ? Resource.String.back : Resource.String.edit);
            if (_adapter != null)
            {
                _adapter.EditMode = _editButton.Selected;
                _adapter.NotifyDataSetChanged();
            }
        }

        public void LoadHistory()
        {
            _history = DataService.GetHistory(PrilavexApplication.Login, PrilavexApplication.Password);
        }

        public void SetHistoryAdapter()
        {
            _adapter = new HistoryAdapter(this, Resource.Layout.RouteDetailsItem, _history);
            _adapter.EditMode = _editButton.Selected;
            _adapter.ClickRoute = GoToRoute;
            _adapter.RemoveHistory += RemoveHistory;
            _list.Adapter = _adapter;
            _empty.Visibility = _history.Count == 0 ? ViewStates.Visible : ViewStates.Gone;
        }

        private void RemoveHistory(int position)
        {
            CurrentTask = new UpdateHistoryTask(this);
            CurrentTask.Execute(_history[position].RouteId);
        }

        /// <summary>Removes the history entry of the route id, then reads the history again.</summary>
        public void RemoveHistoryViaWebService(string id)
        {
            DataService.RemoveHistory(PrilavexApplication.Login, PrilavexApplication.Password, id);
            LoadHistory();
        }

        private void GoToRoute(Route route)
        {
            RouteInfoFragment.RouteID = route.RouteId;
            ((TabNavigatorActivity)Activity).NavigateTo(new RouteInfoFragment(), true);
        }

        #endregion
    }
}
