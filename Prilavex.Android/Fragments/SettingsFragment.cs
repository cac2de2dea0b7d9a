/*
 * Lists the point-of-interest types as toggleable settings under a header, followed by a second
 * header and a single entry that opens the account screens. If no PoiTypes were supplied,
 * SettingsTask loads them; otherwise the supplied list is shown straight away through
 * AfterLoadData. IsLocal decides where edits go. When it is set, a done button hands the list back
 * to StartRouteFragment and nothing is sent to the server. When it is not set, each change the
 * adapter reports through SavePoints is saved with DataService.UpdateSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Adapters;
using Prilavex.Android.Helpers.Task;
using Prilavex.Lib.Android.Helpers;
using Prilavex.Model;

namespace Prilavex.Android.Fragments
{
    public class SettingsFragment : BaseFragment
    {
        #region Vars

        private ListView _pointsList;
        private Button _doneButton;
        private SettingsAdapter _pointsAdapter;

        #endregion

        #region Constructors

        public SettingsFragment() { }

        #endregion

        #region Properties

        /// <summary>
        /// When true, the done button is shown and edits stay in PoiTypes instead of being sent
        /// through DataService.UpdateSettings.
        /// </summary>
        public bool IsLocal { get; set; }
        /// <summary>
        /// If this is set before the activity is created, the list is shown as it is and no load
        /// task runs.
        /// </summary>
        public List<PoiType> PoiTypes { get; set; }

        #endregion

        #region Override Methods

        private void DoneClick(object sender, EventArgs e)
        {
            // Passes the edited list to StartRouteFragment through its static PointInterest, then
            // goes back.
            StartRouteFragment.PointInterest = PoiTypes;
            BackButtonClick(null, null);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            TabId = 4;
            return inflater.Inflate(Resource.Layout.settings, container, false);
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            if (PoiTypes == null)
            {
                CurrentTask = new SettingsTask(this);
                CurrentTask.Execute(null);
            }
            else
            {
                AfterLoadData();
            }
        }

        protected override void InitializeWidgets()
        {
            GetView(Resource.Id.fragment_app_settings_done, out _doneButton);
            GetView(Resource.Id.fragment_app_settings_list, out _pointsList);

            if (IsLocal)
            {
                _doneButton.Visibility = ViewStates.Visible;
                _doneButton.Click += DoneClick;
            }
            else
            {
                _doneButton.Visibility = ViewStates.Gone;
            }
        }

        public void LoadData()
        {
            // Sorted by Title, so the order on screen does not depend on the order the service
            // returns.
            PoiTypes = DataService.GetSettings().OrderBy(x => x.Title).ToList();
        }

        public void AfterLoadData()
        {
            // Builds one flat list in which isHeader marks section titles; two POI types give
            // header, type, type, header, account entry, which is five items.
            List<ListHeaderItem> objects = new List<ListHeaderItem>();

            //First section
            objects.Add(new ListHeaderItem
            {
                isHeader = true,
                Object = Resources.GetString(Resource.String.app_settings_points_of_interest)
            });

            for (int i = 0; i < PoiTypes.Count; ++i)
            {
                objects.Add(new ListHeaderItem
                {
                    isHeader = false,
                    Object = PoiTypes[i],
                });
            }

            //Second Section
            objects.Add(new ListHeaderItem
            {
                isHeader = true,
                Object = Resources.GetString(Resource.String.settings_lorsavexs_media)
            });


            SocialMedia item = new SocialMedia()
            {
                Name = Resources.GetString(Resource.String.my_LorsavexNet)
            };
            // Tapping the account entry runs LorsavexAccountClick with this item.
            item.OnClick = LorsavexAccountClick;

            objects.Add(new ListHeaderItem()
            {
                isHeader = false,
                Object = item,
            });

            _pointsAdapter = new SettingsAdapter(Activity, Resource.Layout.settings_item, objects);
            // The adapter reports each changed point through this callback.
            _pointsAdapter.SavePoints = SavePoint;
            _pointsList.Adapter = _pointsAdapter;
        }

        private void LorsavexAccountClick(SocialMedia sm)
        {
            // Picks the logged-in screen or the login screen from the stored login state.
            if (PreferencesManager.IsLoggedIn())
            {
                ((TabNavigatorActivity)Activity).NavigateTo(new SettingsLoggedInFragment(), true);
            }
            else
            {
                ((TabNavigatorActivity)Activity).NavigateTo(new SettingsLoginFragment(), true);
            }
        }

        #endregion

        #region Methods

        private void SavePoint(PoiType point)
        {
            // Local edits are kept only in PoiTypes; only non-local edits are saved through
            // DataService.
            if (!IsLocal)
                DataService.UpdateSettings(point);
        }

        #endregion
    }
}
