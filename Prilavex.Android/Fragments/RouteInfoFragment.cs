/*
 * Shows the detail screen for the route whose id is in the static RouteID. The screen has an info
 * pane and a map pane, toggled by two buttons. LoadData fetches the route, its points of interest,
 * the favorite flag and the settings through DataService, and returns whether a route came back.
 * AfterLoadData takes that outcome and either shows a retry message or fills the widgets, creates
 * the sharing helper, picks the free, buy or downloaded button and draws the map. The map lives in
 * a separate BaseMapFragment found by tag. Favorites, downloads and sharing report back through
 * public callbacks or RunOnUiThread, and OnDestroyView and OnDestroy release billing, markers,
 * bitmaps, the map and the sharing helper.
 */
namespace Prilavex.Android.Fragments {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using System.Threading;

	using global::Android.App;
	using global::Android.Content;
	using global::Android.Database;
	using global::Android.Graphics;
	using global::Android.Gms.Maps;
	using global::Android.Gms.Maps.Model;
	using global::Android.OS;
	using global::Android.Support.V4.App;
	using global::Android.Support.V4.View;
	using global::Android.Util;
	using global::Android.Views;
	using global::Android.Widget;

	using Prilavex.Android.Activities;
	using Prilavex.Android.Billing;
	using Prilavex.Android.Controlls;
	using Prilavex.Android.Helpers;
	using Prilavex.Android.Helpers.Adapters;
	using Prilavex.Android.Helpers.Task;
	using Prilavex.Controlls;
	using Prilavex.Model;
	using Prilavex.Model.Android.Enums;

    /// <summary>
    /// Implements IOnTouchListener so that touches on the image pager are not taken over by the
    /// surrounding scroll view; see OnTouch.
    /// </summary>
    public class RouteInfoFragment : BaseFragment, View.IOnTouchListener {
		/// <summary>
		/// Host of the map, found by the tag "info_map"; OnDestroyView removes it from the fragment
		/// manager.
		/// </summary>
		private BaseMapFragment baseMapFragment;
		/// <summary>
		/// Activity running inside baseMapFragment's LocalActivityManager that holds the
		/// SupportMapFragment; OnDestroy finishes it.
		/// </summary>
		private PrilavexMapActivity prilavexMapActivity;

		private GoogleMap map;
		/// <summary>
		/// Box around every drawn route point, special point and valid POI; it is set only when at
		/// least one point was seen, and MapCameraChange applies it once.
		/// </summary>
		private LatLngBounds bounds;

		private BillingService _billingService;
		private PurchaseDatabase _purchaseDatabase;
		private RoutePurchaseObserver _inAppBillingDemoObserver;

		private Handler _handler;

		public HashSet<string> OwnedItems = new HashSet<string>();
		/// <summary>
		/// Cursor over all purchased items, opened in StartBillingStuff and handed to the
		/// activity's StartManagingCursor.
		/// </summary>
		public ICursor OwnedItemsCursor;
		private SimpleCursorAdapter _ownedItemsAdapter;

		private ViewPager _imagepager;
		private ImageUrlAdapter _imageadapter;

		private Button _switchInfo;
		private Button _switchMap;

		private Button _start;
		private Button _facebook;
		private Button _twitter;
		private Button _gratisButton;
		private Button _buyButton;
		private Button _downloadingButton;
		private Button _downloadedButton;

		private TextView _title;
		private TextView _pagerTitle;
		private TextView _region;
		private TextView _description;
		private TextView _distance;
		private TextView _price;

		private LinearLayout _mapContent;
		private LinearLayout _infoContent;
		private LinearLayout _moreinfo;
		private LinearLayout _priceContent;
		private LinearLayout _descriptionContent;
		private LinearLayout _smalldescriptionContent;

		private FavoriteButton _favorite;

		private Pager _pager;
		private BorderlessProgressBar _popup;

		private ProgressBar _routeDownloadProgress;
		private PopupProgressBar _popupProgressBar;
		private AlertDialog alertDialog;

		private LinearLayout _imagecontener;
		private LinearLayout _regioncontener;

		private RegionEnum _regionEnum = RegionEnum.None;

        /// <summary>
        /// LoadData fills these three fields and AfterLoadData and InitializeMap read them;
        /// AfterRouteDownload later replaces CurrentRoute.
        /// </summary>
        private RouteDetail CurrentRoute;
        private List<POI> poiList;
        private bool _favoriteFlag;

        private LockableScrollView _routeScroll;

		private SharingHelper sharingHelper;

		/// <summary>
		/// Screen the user came from; InitializeWidgets and AfterLoadData use it to choose which
		/// buttons show and what the start button says.
		/// </summary>
		public Previous PreviousView {
			get { return previous; }
			set { previous = value; }
		}

        public RegionEnum Region {
            get { return _regionEnum; }
            set { _regionEnum = value; }
        }

        /// <summary>
        /// Point-of-interest types from DataService.GetSettings; IsValid checks POIs against them.
        /// </summary>
        public List<PoiType> PointInterest;

        /// <summary>
        /// Static, so every instance shares it and it must be set before this fragment loads; it is
        /// copied into the static ids of the fragments opened from here.
        /// </summary>
        public static string RouteID {
            get; set;
        }

		public override global::Android.Views.View OnCreateView(global::Android.Views.LayoutInflater inflater,
			global::Android.Views.ViewGroup container, global::Android.OS.Bundle savedInstanceState) {
			// attachToRoot is false because the fragment manager attaches the returned view
			// itself.
			return inflater.Inflate(Resource.Layout.RouteInfoFragmentLayout, container, false);
		}

		private View view;

		private Previous previous;

		public override void OnActivityCreated(Bundle savedInstanceState) {
			base.OnActivityCreated(savedInstanceState);
            // Looks up routes_fragment on the activity, not inside this fragment's view; the
            // result anchors the share popup and is passed to SharingHelper.
            view = Activity.FindViewById<LinearLayout>(Resource.Id.routes_fragment);
			// The holder lists must exist before InitializeMap adds to them; OnDestroy walks them
			// side by side by index.
			bitmapHolder = new List<Bitmap>();
			markerHolder = new List<Marker>();
			LoadRepeat();
		}
        public void LoadRepeat()
        {
            // The task is stored in CurrentTask; this method is also the retry action of the
            // no-connection message in AfterLoadData.
            CurrentTask = new RouteInfoGetRoutesTask(this);
            CurrentTask.Execute();
        }

		/// <summary>
		/// Binds each widget by resource id, wires the click handlers and sets the first state of
		/// the info/map toggle.
		/// </summary>
		protected override void InitializeWidgets() {
			GetView<LockableScrollView>(Resource.Id.routeScroll, out _routeScroll);
			GetView<FavoriteButton>(Resource.Id.favorite, out _favorite);
			GetView<TextView>(Resource.Id.routename, out _title);
			GetView<TextView>(Resource.Id.pager_route_title, out _pagerTitle);
			GetView<TextView>(Resource.Id.description, out _description);
			GetView<TextView>(Resource.Id.region, out _region);
			GetView<TextView>(Resource.Id.Route_distance, out _distance);
			GetView<TextView>(Resource.Id.Route_price, out _price);

			GetView<ViewPager>(Resource.Id.imagepager, out _imagepager);
			GetView<Pager>(Resource.Id.pager, out _pager);

			GetView<Button>(Resource.Id.switchinfo, out _switchInfo);
			GetView<Button>(Resource.Id.switchmap, out _switchMap);
			GetView<Button>(Resource.Id.start, out _start);
			GetView<Button>(Resource.Id.facebook, out _facebook);
			GetView<Button>(Resource.Id.twitter, out _twitter);
			GetView<Button>(Resource.Id.gratis_button, out _gratisButton);
			GetView<Button>(Resource.Id.buy_button, out _buyButton);
			GetView<Button>(Resource.Id.downloading_button, out _downloadingButton);
			GetView<Button>(Resource.Id.downloaded_button, out _downloadedButton);

			GetView<LinearLayout>(Resource.Id.moreinfo, out _moreinfo);
			GetView<LinearLayout>(Resource.Id.infocontent, out _infoContent);
			GetView<LinearLayout>(Resource.Id.mapcontent, out _mapContent);
			GetView<LinearLayout>(Resource.Id.pricecontent, out _priceContent);
            GetView<ProgressBar>(Resource.Id.routeDownloadProgress, out _routeDownloadProgress);

			GetView<LinearLayout>(Resource.Id.DescriptionContent, out _descriptionContent);
			GetView<LinearLayout>(Resource.Id.fotocontener, out _imagecontener);
			GetView<LinearLayout>(Resource.Id.regioncontener, out _regioncontener);
			GetView<LinearLayout>(Resource.Id.smalldescriptionContent, out _smalldescriptionContent);

			_twitter.Click += TwitterClick;
			_facebook.Click += FacebookClick;

			_switchInfo.Click += SwitchToInfo;
			_switchMap.Click += SwitchToMap;
			
			_moreinfo.Click += GoToMoreInfo;
			_favorite.Click += FavoriteClick;
			_start.Click += StartClick;

			// The info pane starts selected, matching the SwitchToInfo call in AfterLoadData.
			_switchInfo.Selected = true;
			_switchMap.Selected = false;

            // From the all-routes list the price row takes the place of the more-info link and the
            // start button.
            if (this.PreviousView == Previous.ALLE_ROUTES) {
				_priceContent.Visibility = ViewStates.Visible;
				_moreinfo.Visibility = ViewStates.Gone;
				_start.Visibility = ViewStates.Gone;
			}
			if (this.PreviousView == Previous.MAKE_ROUTE) {
				// Coming from route creation, the title opens the rename screen; the static
				// RouteId is set before navigating so that screen knows which route to rename.
				_title.Click += (sender, e) => { RouteNameFragment.RouteId = RouteID; ((TabNavigatorActivity)Activity).NavigateTo(new RouteNameFragment(), true); };
			}
			// Inside the start-route flow the start button gets a different label, and StartClick
			// makes it act as Back.
			if (this.PreviousView == Previous.START_ROUTE) {
				_start.Text = Resources.GetString(Resource.String.Tekentabel_opslaan);
            } else {
                _start.Text = Resources.GetString(Resource.String.Selecteer_punten_op_de_kaart);
            }
		}

		/// <summary>
		/// Unbinds the billing service before disposing it, then removes the nested map fragment so
		/// it does not outlive this view; FindFragmentByTag covers the case where InitializeMap
		/// never stored it.
		/// </summary>
		public override void OnDestroyView() {
			if (_billingService != null) {
				_billingService.Unbind();
				_billingService.Dispose();
				_billingService = null;
			}
			if (baseMapFragment == null)
				baseMapFragment = (BaseMapFragment)FragmentManager.FindFragmentByTag("info_map");
			// The transaction is committed even when there is nothing to remove.
			var transaction = FragmentManager.BeginTransaction();
			if (baseMapFragment != null)
				transaction.Remove(baseMapFragment);
			transaction.Commit();
			base.OnDestroyView();
		}

		/// <summary>
		/// Outside the start-route flow this opens StartRouteFragment for the same route and clears
		/// its static PointInterest first, so no earlier filter carries over; inside that flow it
		/// goes back instead.
		/// </summary>
		private void StartClick(object sender, EventArgs e) {
            if (this.PreviousView != Previous.START_ROUTE) {
                StartRouteFragment.RouteID = RouteID;
                var route = new StartRouteFragment();
    			route.PreviousInfo = previous;
                StartRouteFragment.PointInterest = null;

                ((TabNavigatorActivity)this.Activity).NavigateTo(route, true);
            } else {
                this.BackButtonClick(null, null);
            }
		}

		/// <summary>
		/// Keeps the page indicator in step with the image pager; e.P0 is the index of the selected
		/// page.
		/// </summary>
		public void OnSelected(object sender, ViewPager.PageSelectedEventArgs e) {
			_pager.Select(e.P0);
		}

		void FavoriteClick(object sender, EventArgs e) {
			this.FavoriteRepeat();
		}

		/// <summary>
		/// The DataService call runs on the calling thread and only the checkbox update goes to the
		/// UI thread, so this can run from a background task such as SetFavoriteTask.
		/// </summary>
		public void SetFavorite () {
			DataService.SetFavourites(this.PrilavexApplication.Login, 
                                      this.PrilavexApplication.Password, 
                                      RouteID);
			Activity.RunOnUiThread(() => _favorite.IsChecked = true);
		}

		public void RemoveFavorite () {
			DataService.RemoveFavorite(this.PrilavexApplication.Login, 
                                       this.PrilavexApplication.Password, 
                                       RouteID);
			Activity.RunOnUiThread(() => _favorite.IsChecked = false);
		}

		/// <summary>
		/// IsChecked, as read in the click handler, picks the direction: checked means remove,
		/// unchecked means set; the chosen task's method then sets the box to the final state.
		/// </summary>
		private void FavoriteRepeat() {
			if (_favorite.IsChecked) {
				CurrentTask = new RemoveFavoriteTask(this);
                CurrentTask.Execute();
			} else {
				CurrentTask = new SetFavoriteTask(this);
                CurrentTask.Execute();
            }
		}

		/// <summary>
		/// Shows the full-screen popup, then reads the display size on the UI thread before queuing
		/// the share, so the worker gets plain numbers; SharingHelperResult or the HidePopup
		/// callback closes the popup.
		/// </summary>
		void TwitterClick(object sender, EventArgs e) {
			ShowPopup();
            var disp = Activity.WindowManager.DefaultDisplay;
            ThreadPool.QueueUserWorkItem((o) => sharingHelper.ShareTwitter(disp.Width, disp.Height));
		}

		void FacebookClick(object sender, EventArgs e) {
            // Facebook sharing runs on the thread pool with no progress popup.
            ThreadPool.QueueUserWorkItem((o) => sharingHelper.ShareFacebook());
		}

		/// <summary>
		/// Receives results through SharingResultAction. It always hides the popup first, then
		/// builds the body with one AppendLine per string resource and shows it in a one-button
		/// dialog; a result with no case here only hides the popup.
		/// </summary>
		private void SharingHelperResult(SharingResult sharingResult) {
			HidePopup();
            var sb = new System.Text.StringBuilder();
			string title = string.Empty;

			switch (sharingResult) {
				case SharingResult.Unknown:
					title = Resources.GetString(Resource.String.Dat_is_jammer);

					sb.AppendLine(Resources.GetString(Resource.String.Er_heeft_zich_een_probleem_voorgedaan_tijdens_het_delen));
					sb.AppendLine(Resources.GetString(Resource.String.Wilt_u_het_later_nogmaals_proberen));
					sb.AppendLine(Resources.GetString(Resource.String.Bedankt_voor_uw_begrip));

					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
				case SharingResult.NoInternetConnection:
					title = Resources.GetString(Resource.String.Geen_internetverbinding);

					sb.AppendLine(Resources.GetString(Resource.String.Er_is_kan_geen_bericht_verzonden_worden_omdat_er_geen_internetverbinding));
					sb.AppendLine(Resources.GetString(Resource.String.Probeer_het_later_nogmaals));
					sb.AppendLine(Resources.GetString(Resource.String.Bedankt_voor_uw_begrip));

					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
				case SharingResult.BitmapNotExist:
					title = Resources.GetString(Resource.String.Er_is_iets_misgegaan);

					sb.AppendLine(Resources.GetString(Resource.String.Er_is_iets_misgegaan_bij_het_maken_van_de_foto));

					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
				case SharingResult.Canceled:
					title = Resources.GetString(Resource.String.Delen_niet_gelukt);

					sb.AppendLine(Resources.GetString(Resource.String.Het_delen_is_helaas_mislukt));

					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
				case SharingResult.TwitterNotInstalled:
					title = Resources.GetString(Resource.String.Dat_is_jammer);

					sb.AppendLine(Resources.GetString(Resource.String.Installeer_de_Twitter_app));
					
					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
				case SharingResult.FacebookNotInstalled:
					title = Resources.GetString(Resource.String.Geen_internetverbinding);

					sb.AppendLine(Resources.GetString(Resource.String.Bedankt_voor_uw_begrip));
					
					ShowDialog(title, sb.ToString(), Resources.GetString(Resource.String.OK));
					break;
			}
		}

		/// <summary>
		/// Runs on the UI thread because share results can arrive from a worker; the single button
		/// hides and dismisses the dialog, and alertDialog keeps only the most recent one.
		/// </summary>
		private void ShowDialog(string title, string body, string buttonText) {
			Activity.RunOnUiThread(() => {
				alertDialog = new AlertDialog.Builder(Activity).Create();
				alertDialog.SetTitle(title);
				alertDialog.SetMessage(body);
				alertDialog.SetButton(buttonText, (dialog, which) => {
					alertDialog.Hide();
					alertDialog.Dismiss();
				});
				alertDialog.Show();
			});
		}

        /// <summary>
        /// Returns false only when no route details come back, and in that case the POI list,
        /// favorite flag and settings keep their earlier values; it touches no widgets, leaving
        /// that to AfterLoadData.
        /// </summary>
        public bool LoadData()
        {
            CurrentRoute = DataService.GetRouteDetails(RouteID, false);
            if (CurrentRoute == null)
            {
                return false;
            }
            ImageHelper.LoadImage(CurrentRoute.PicturesRetina, RouteID, this);
            poiList = DataService.GetPOIList(RouteID, false);
            _favoriteFlag = DataService.IsFavorite(RouteID);
            PointInterest = DataService.GetSettings();

            return true;
        }

        /// <summary>
        /// With finish false, shows the no-connection message with a retry that calls LoadRepeat.
        /// With true, hides each section whose data is empty, fills the widgets and draws the map.
        /// </summary>
        public void AfterLoadData(bool finish)
        {
            if (finish)
            {
                if (string.IsNullOrEmpty(CurrentRoute.Content))
                {
                    _descriptionContent.Visibility = ViewStates.Gone;
                }
                if (CurrentRoute.PicturesRetina.Count == 0)
                {
                    _imagecontener.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(CurrentRoute.Region))
                {
                    _regioncontener.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(CurrentRoute.Description))
                {
                    _smalldescriptionContent.Visibility = ViewStates.Gone;
                }

                // The helper is also stored on the application object; OnDestroy clears both
                // references and unsubscribes SharingHelperResult.
                this.PrilavexApplication.SharingHelper = new SharingHelper(this.Activity, CurrentRoute, HidePopup, view);
                sharingHelper = this.PrilavexApplication.SharingHelper;
                sharingHelper.SharingResultAction += this.SharingHelperResult;

                // Forces the info pane to show even if the map pane was showing before.
                SwitchToInfo(null, null);

                _pagerTitle.Text = CurrentRoute.Title;
                _title.Text = CurrentRoute.Title;
                _description.Text = CurrentRoute.Description;
                _distance.Text = CurrentRoute.Distance + " " + Resources.GetString(Resource.String.Kilometers);
                _region.Text = ((BaseActivity)this.Activity).GetRegionName(CurrentRoute.Region);
                // A null or empty price means free: "12.50" shows as €12.50, while an empty price
                // shows the Gratis string.
                _price.Text = !string.IsNullOrEmpty(CurrentRoute.Price)
                    ? string.Format("€{0}", CurrentRoute.Price)
                    : Resources.GetString(Resource.String.Gratis);

                _imageadapter = new ImageUrlAdapter(this.ChildFragmentManager, CurrentRoute.Pictures, RouteID);
                _imagepager.Adapter = _imageadapter;
                // Height is a third of the screen, and width keeps a 472:340 ratio in integer
                // math; on a 1920-pixel screen the height is 640 and the width is 640 * 472 / 340
                // = 888.
                _imagepager.LayoutParameters.Height = (this.Resources.DisplayMetrics.HeightPixels / 3);
                _imagepager.LayoutParameters.Width = ((_imagepager.LayoutParameters.Height * 472) / 340);
                _imagepager.PageSelected += OnSelected;
                // One indicator entry per picture; the second argument is the pager width divided
                // by 24, for example 888 / 24 = 37.
                _pager.Initialize(CurrentRoute.Pictures.Count, _imagepager.LayoutParameters.Width / 24);

                _favorite.IsChecked = _favoriteFlag;
                // The touch listener keeps horizontal swipes on the images; see OnTouch.
                _imagepager.SetOnTouchListener(this);
                // From the all-routes list exactly one of three buttons appears: downloaded when
                // the route is bought, free when the price is empty, and otherwise buy, which sets
                // up billing first. Other entry points show the favorite toggle instead.
                if (this.PreviousView == Previous.ALLE_ROUTES)
                {
                    if (CurrentRoute.IsBought)
                    {
                        _downloadedButton.Visibility = ViewStates.Visible;
                    }
                    else if (string.IsNullOrEmpty(CurrentRoute.Price))
                    {
                        _gratisButton.Visibility = ViewStates.Visible;
                        _gratisButton.Click += GratisButtonClick;
                    }
                    else
                    {
                        Billing.ResponseHandler.Register(_inAppBillingDemoObserver);
                        StartBillingStuff();
                        _buyButton.Visibility = ViewStates.Visible;
                        _buyButton.Click += BuyButtonClick;
                    }
                }
                else
                {
                    _favorite.Visibility = ViewStates.Visible;
                }

                // Drawing the map comes last, after all widgets are filled.
                InitializeMap();
            }
            else
            {
                ShowNoDataMessage(Resources.GetString(Resource.String.no_connection), LoadRepeat, "Opnieuw", true);
            }
        }


		List<Bitmap> bitmapHolder;
		List<Marker> markerHolder;

		/// <summary>
		/// Finds the tagged fragment, then its hosted activity, then the tagged SupportMapFragment,
		/// and returns quietly if any of them is missing. It then draws the route polyline, one
		/// marker per special point and one per valid POI, and widens a min/max box over every
		/// point. Exceptions are logged and not rethrown, so a failure here leaves the info pane
		/// usable.
		/// </summary>
		private void InitializeMap() {
			try {
				this.PrilavexApplication.WriteToLog("Initialize Map");
				baseMapFragment = (BaseMapFragment)FragmentManager.FindFragmentByTag("info_map");
				if (baseMapFragment == null) {
					return;
				}
				prilavexMapActivity = baseMapFragment.LocalActivityManager.CurrentActivity as PrilavexMapActivity;
				if (prilavexMapActivity == null) {
					return;
				}

				var map_fragment = (SupportMapFragment)prilavexMapActivity.SupportFragmentManager.FindFragmentByTag("map");
				if (map_fragment == null) {
					return;
				}

				this.PrilavexApplication.WriteToLog("Initialize polyline");
				map = map_fragment.Map;
				PolylineOptions lineOptions = new PolylineOptions();
				lineOptions.InvokeColor(Color.Argb(191, 27, 88, 156));

				// These start as null and each point's coordinate is folded in through
				// MathExtensions.Min and Max; points (52.1, 4.3) and (52.4, 4.9) give a south-west
				// corner of (52.1, 4.3) and a north-east corner of (52.4, 4.9).
				double? minLatitude = null, minLongitude = null, maxLatitude = null, maxLongitude = null;
                this.PrilavexApplication.WriteToLog("Draw route Points");
                if (bitmapHolder.Count == 0)
                {
                    this.PrilavexApplication.WriteToLog("Bitmap holder have 0");
                }
					if (CurrentRoute != null) {
						if (CurrentRoute.RoutePoints != null) {
                            this.PrilavexApplication.WriteToLog("RoutePoints is not null");

							foreach (var point in CurrentRoute.RoutePoints) {
								minLatitude = MathExtensions.Min(point.Latitude, minLatitude);
								minLongitude = MathExtensions.Min(point.Longitude, minLongitude);
								
								maxLatitude = MathExtensions.Max(point.Latitude, maxLatitude);
								maxLongitude = MathExtensions.Max(point.Longitude, maxLongitude);

                                this.PrilavexApplication.WriteToLog("Add to polyline");
								lineOptions.Add(new LatLng(point.Latitude, point.Longitude));
							}

							if (map == null) {
                                this.PrilavexApplication.WriteToLog("Map is null");
							} else {
                                this.PrilavexApplication.WriteToLog("Add to map");
								map.AddPolyline(lineOptions);
							}
						}

						if (CurrentRoute.SpecialPoints != null) {
                            this.PrilavexApplication.WriteToLog("SpecialPoints is not null");

							foreach (var point in CurrentRoute.SpecialPoints) {
								// Each marker's bitmap goes into bitmapHolder, and the icon reads
								// the last entry, so a marker pairs with the bitmap added just
								// before it; OnDestroy relies on this index pairing.
								bitmapHolder.Add(BitmapHelper.GetRouteSpecialPoint(Activity, point.Title));
								MarkerOptions mark = new MarkerOptions();
								mark.SetPosition(new LatLng(point.Latitude, point.Longitude));

								minLatitude = MathExtensions.Min(point.Latitude, minLatitude);
								minLongitude = MathExtensions.Min(point.Longitude, minLongitude);

								maxLatitude = MathExtensions.Max(point.Latitude, maxLatitude);
								maxLongitude = MathExtensions.Max(point.Longitude, maxLongitude);

								mark.InvokeIcon(BitmapDescriptorFactory.FromBitmap(bitmapHolder[bitmapHolder.Count - 1]));
								markerHolder.Add(map.AddMarker(mark));
							}
						}
					}

                this.PrilavexApplication.WriteToLog("Draw poi");

                if (poiList != null)
                {
                    this.PrilavexApplication.WriteToLog("PoiList is not null");

                    foreach (var point in poiList)
					{
                        // A POI with no types is skipped; only its first type decides both its
                        // validity and its icon.
                        if (point.poiType.Count() == 0)
                        {
                            this.PrilavexApplication.WriteToLog("PoiType is invalid");
                            continue;
                        }
						if (IsValid(point.poiType[0])) {
	                        bitmapHolder.Add(BitmapHelper.GetPoi(Activity, point.poiType[0]));
	                        MarkerOptions mark = new MarkerOptions();

							minLatitude = MathExtensions.Min(point.poiPositionLatitude, minLatitude);
							minLongitude = MathExtensions.Min(point.poiPositionLongitude, minLongitude);

							maxLatitude = MathExtensions.Max(point.poiPositionLatitude, maxLatitude);
							maxLongitude = MathExtensions.Max(point.poiPositionLongitude, maxLongitude);

	                        mark.SetPosition(new LatLng(point.poiPositionLatitude, point.poiPositionLongitude));
	                        mark.InvokeIcon(BitmapDescriptorFactory.FromBitmap(bitmapHolder[bitmapHolder.Count - 1]));
	                        markerHolder.Add(map.AddMarker(mark));
						}
                    }
                }
				// Bounds are built only when at least one point was seen, and the camera is moved
				// later in MapCameraChange, because NewLatLngBounds needs a map that has already
				// been laid out.
				if (minLatitude != null && minLongitude != null) {
					this.PrilavexApplication.WriteToLog("Initialize Bounds");
					this.bounds = new LatLngBounds(
						new LatLng((double)minLatitude, (double)minLongitude),
						new LatLng((double)maxLatitude, (double)maxLongitude));
					this.PrilavexApplication.WriteToLog("GenerateBounds: " +
												 minLatitude.Value + "," + minLongitude.Value + " " +
												 maxLatitude.Value + "," + maxLongitude.Value);

					map.CameraChange += MapCameraChange;
				}
			} catch (Exception ex) {
                this.PrilavexApplication.WriteToLog(ex.Message);
                this.PrilavexApplication.WriteToLog(ex.StackTrace);
            }
		}

		/// <summary>
		/// Runs once: it fits the camera to the bounds with 25 pixels of padding, then swaps itself
		/// for a handler that only logs later camera moves.
		/// </summary>
		void MapCameraChange(object sender, GoogleMap.CameraChangeEventArgs e) {
			map.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 25));
			map.CameraChange -= MapCameraChange;

			map.CameraChange += MapCameraChangeToLog;
		}
		void MapCameraChangeToLog(object sender, GoogleMap.CameraChangeEventArgs e) {
			this.PrilavexApplication.WriteToLog("Camera Change tilt: " + e.P0.Tilt +
										 ", Bearing: " + e.P0.Bearing +
										 " Target: " + e.P0.Target.Latitude + ", " + e.P0.Target.Longitude);
		}

		/// <summary>
		/// Passes the route through MoreInfoFragment's static CurrentRouteID before navigating.
		/// </summary>
		public void GoToMoreInfo(object sender, EventArgs e) {
			_moreinfo.Selected = true;
			MoreInfoFragment main = new MoreInfoFragment();
            MoreInfoFragment.CurrentRouteID = RouteID;
            ((TabNavigatorActivity)Activity).NavigateTo(main, true);
        }

        /// <summary>
        /// Scrolling is unlocked on the info pane; SwitchToMap locks it so that drags reach the
        /// map.
        /// </summary>
        private void SwitchToInfo(object sender, EventArgs e)
        {
            _routeScroll.Scrollable = true;
            _switchInfo.Selected = true;
			_switchMap.Selected = false;
			_mapContent.Visibility = ViewStates.Gone;
			_infoContent.Visibility = ViewStates.Visible;
		}
		private void SwitchToMap(object sender, EventArgs e) {
            _routeScroll.Scrollable = false;
            _switchInfo.Selected = false;
			_switchMap.Selected = true;
			_mapContent.Visibility = ViewStates.Visible;
			_infoContent.Visibility = ViewStates.Gone;
		}

		/// <summary>
		/// Walks bitmapHolder by index and removes the marker at the same index when there is one,
		/// then recycles and disposes the bitmap. Afterwards it clears the map, the sharing helper
		/// and the view, and finishes the hosted map activity.
		/// </summary>
		public override void OnDestroy() {
			if (bitmapHolder != null) {
				for (int i = 0; i < bitmapHolder.Count; i++) {
					// markerHolder can be shorter than bitmapHolder if drawing stopped between
					// adding a bitmap and adding its marker; the length check covers that case.
					if (markerHolder != null && markerHolder.Count >= i + 1 && markerHolder[i] != null) {
						markerHolder[i].Remove();
						markerHolder[i].Dispose();
					}
					if (bitmapHolder[i] != null) {
						bitmapHolder[i].Recycle();
						bitmapHolder[i].Dispose();
						bitmapHolder[i] = null;
					}
				}
			}
			markerHolder = null;
			bitmapHolder = null;
			if (map != null) {
				map.Clear();
				map.Dispose();
                map = null;
			}
            // Clears the application-level reference set in AfterLoadData before disposing the
            // local one.
            this.PrilavexApplication.SharingHelper = null;
			if (sharingHelper != null) {
				sharingHelper.SharingResultAction -= this.SharingHelperResult;
				sharingHelper.Dispose();
				sharingHelper = null;
			}
			if (view != null) {
				view.Dispose();
				view = null;
			}
			if (prilavexMapActivity != null) {
				prilavexMapActivity.Finish();
			}
			base.OnDestroy();
		}

        /// <summary>
        /// new Handler() binds to the current thread's looper, so this must run on the UI thread
        /// for observer callbacks to land there. It then points the billing service at the
        /// activity, registers the observer, checks in-app support and opens the purchased-items
        /// cursor.
        /// </summary>
        private void StartBillingStuff() {
			_handler = new Handler();
			_inAppBillingDemoObserver = new RoutePurchaseObserver(this, _handler);

			_billingService = new BillingService();
			_billingService.Context = Activity;

			Billing.ResponseHandler.Register(_inAppBillingDemoObserver);

			bool foo = _billingService.CheckBillingSupportedMethod("inapp");

			_purchaseDatabase = new PurchaseDatabase(Activity);
			OwnedItemsCursor = _purchaseDatabase.QueryAllPurchasedItems();
			Activity.StartManagingCursor(OwnedItemsCursor);
		}

		/// <summary>
		/// Restores transactions only while the DB_INITIALIZED preference is false; it needs
		/// _billingService, which StartBillingStuff creates.
		/// </summary>
		public void RestoreDatabase() {
			ISharedPreferences prefs = Activity.GetPreferences(FileCreationMode.Private);
			bool initialized = prefs.GetBoolean(Constants.DB_INITIALIZED, false);
			if (!initialized) {
			    _billingService.RestoreTransactionsMethod();
			}
		}

        /// <summary>
        /// Compares each setting's id, as a string, with the POI type string. Type "3" passes only
        /// if an entry with Id 3 has Status true; with no match it returns false.
        /// </summary>
        private bool IsValid(string idPoint)
        {
            return PointInterest.Any(x => x.Id.ToString() == idPoint && x.Status);
        }

		/// <summary>
		/// Shows the progress bar and the downloading button, then starts RouteDownloadTask;
		/// SetProgressValue and AfterRouteDownload are the public entry points for reporting back.
		/// </summary>
		private void DownloadRoute() {
            _routeDownloadProgress.Visibility = ViewStates.Visible;
            _downloadingButton.Visibility = ViewStates.Visible;
            CurrentTask = new RouteDownloadTask(this, DataService, CurrentRoute.RouteId);
            CurrentTask.Execute();
		}

		/// <summary>
		/// Replaces the route with the downloaded details; the buttons switch only while the
		/// fragment is visible.
		/// </summary>
		public void AfterRouteDownload(RouteDetail routeDetail) {
            CurrentRoute = routeDetail;
			if (IsVisible) {
				_downloadingButton.Visibility = ViewStates.Gone;
				_downloadedButton.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// Skips the update when the fragment is detached or the bar is unbound, since progress can
		/// arrive after the screen is gone; otherwise it sets the value on the UI thread.
		/// </summary>
		public void SetProgressValue(int value) {
			if (Activity != null && _routeDownloadProgress != null) {
				Activity.RunOnUiThread(() => _routeDownloadProgress.Progress = value);
			}
		}

        /// <summary>
        /// The product id is "route." plus the route id, for example route.42; once the purchase
        /// completes, AfterPurchasedRoute continues to the download.
        /// </summary>
        private void BuyButtonClick(object sender, EventArgs e)
        {
            var result = _billingService.RequestPurchaseMethod(string.Format("route.{0}", CurrentRoute.RouteId), "inapp", null);
		}

		private void GratisButtonClick(object sender, EventArgs e) {
			_gratisButton.Visibility = ViewStates.Gone;
			DownloadRoute();
		}

		/// <summary>
		/// Hides the buy button and starts the download, the same path the free button takes.
		/// </summary>
		public void AfterPurchasedRoute() {
			_buyButton.Visibility = ViewStates.Gone;
			DownloadRoute();
		}

		private void ShowToast(int resId) {
			Activity.RunOnUiThread(() => {
				Toast.MakeText(Activity, resId, ToastLength.Short).Show();
			});
		}

		/// <summary>
		/// Runs on the UI thread because SharingHelper can call it from elsewhere; each popup field
		/// may be null.
		/// </summary>
		private void HidePopup() {
			Activity.RunOnUiThread(() => {
				if (_popup != null) {
					_popup.Dismiss();
					_popup.Hide();
				}
				if (_popupProgressBar != null)
					_popupProgressBar.Dismiss();
			});
		}

		/// <summary>
		/// The popup covers the whole display and is anchored on the view found in
		/// OnActivityCreated.
		/// </summary>
		private void ShowPopup() {
			Activity.RunOnUiThread(() => {	
				var display = Activity.WindowManager.DefaultDisplay;
				_popupProgressBar = new PopupProgressBar(Activity);
				_popupProgressBar.Width = display.Width;
				_popupProgressBar.Height = display.Height;
				_popupProgressBar.ShowAtLocation(view, GravityFlags.Center, 0, 0);
			});
		}

		/// <summary>
		/// Asks the parent not to intercept this gesture, so swipes page through the images instead
		/// of scrolling; returning false lets the pager still handle the touch.
		/// </summary>
		public bool OnTouch(View v, MotionEvent e) {
			_imagepager.Parent.RequestDisallowInterceptTouchEvent(true);
			return false;
		}

		/// <summary>
		/// Entry points to this screen, stored as a byte; PreviousView holds one of them.
		/// </summary>
		public enum Previous : byte {
			ROUTES, HISTORY, FAVOURITE, ALLE_ROUTES, START_ROUTE, MAKE_ROUTE
		}
	}
}
