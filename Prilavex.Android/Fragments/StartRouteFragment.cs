/*
 * Runs a map screen that follows the user along one route, loaded either from bundled asset files
 * or from DataService, drawing its path, special-point markers and POI markers on a Google map.
 * GPS fixes arrive in OnLocationChanged, which advances the current/next special point when the
 * user comes within 50 m, adds walked distance to the progress counter, and plays a POI's sound or
 * shows its offer when nearby. Camera zoom and center are saved before navigating away and
 * restored when the map is rebuilt. OnDestroy unhooks handlers and releases the location manager,
 * media player, markers, bitmaps and map.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Prilavex.Model;
using Prilavex.Android.Activities;
using Prilavex.Android.Controlls;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Task;
using Prilavex.Lib.Android.JSONDeserializers;
using Android.Runtime;
using Android.Net;
using Prilavex.Model.Android;
using Prilavex.Model.Android.Enums;

namespace Prilavex.Android.Fragments
{
	public class StartRouteFragment : BaseFragment, MediaPlayer.IOnPreparedListener, MediaController.IMediaPlayerControl, ILocationListener, GpsStatus.IListener
	{
		/// <summary>
		/// Chooses in LoadData between reading the route from the app's assets and fetching it from
		/// DataService.
		/// </summary>
		private bool IsLocal;
        #region FIELDS

		private BaseMapFragment baseMapFragment;
		private PrilavexMapActivity prilavexMapActivity;
		private GoogleMap map;
		private LatLngBounds bounds;
		private LocationManager locationManager;
		private Location _myLocation;
		private double _currentRouteLength;
		/// <summary>
		/// Index into route.SpecialPoints of the next point to reach; set to 1 once data loads,
		/// incremented on arrival, and set to null when the last point is reached.
		/// </summary>
		private int? _nextNodeIndex;
		private PopupProgressBar _popupProgressBar;
		private LinearLayout _circleBar;
		/// <summary>
		/// Set when the final special point is reached; keeps distance accumulating in
		/// OnLocationChanged after _nextNodeIndex becomes null.
		/// </summary>
		private bool routeDone;
		private AlertDialog alertDialog;
		/// <summary>
		/// Previous fix, used as the start of each distance step added to the route progress.
		/// </summary>
		private Location myLastLocation;
		/// <summary>
		/// True until the first GPS fix arrives while the map exists; that fix widens the camera
		/// bounds to include the user.
		/// </summary>
		private bool firstStart;
		private bool refreshRouteProgress;
		/// <summary>
		/// Running total of walked meters, shown in kilometers by RefreshRouteProgress.
		/// </summary>
		private float currentDistanceInMeters;

		public RouteInfoFragment.Previous? PreviousInfo;
		private float lastDistanceBetweenNodes = float.MaxValue;
		private RouteDetail route;
		private List<POI> poiList;
		private double? minLat;
		private double? minLng;
		private double? maxLat;
		private double? maxLng;
		/// <summary>
		/// One-element buffer shared by every Location.DistanceBetween call; results[0] holds the
		/// latest distance in meters and is overwritten by each call.
		/// </summary>
		private float[] results = new float[1];
		private LinearLayout _popupMenu;
		private LinearLayout _popupStopRoute;
		private Button _popupStopButton;
		private Button _popupCancelButton;
		private Button _stopRouteButton;
		private Button _settingsButton;
		private Button _infoButton;
		private Button _cancelButton;
		private SignControl _pointBefore;          
		private Button _pointCurrent;
		private SignControl _pointAfter;
		private Button _followOnTwitterButton;
		private Button _followOnFacebookButton;
		private TextView _distanceCurrent;
		private TextView _distanceNext;
		private TextView _routeValue;
		private TextView _routeCurrentValue;
		private ImageView _popupButton;
		private ImageView _crossButton;
		private MapInfoAdapter adapter;
		private TextView _offertitle;
		private TextView _offerdescription;
		private LinearLayout _offerlayout;
		private RelativeLayout _view;
		private RelativeLayout _routeStatContainer;
		private SharingHelper sharingHelper;
		/// <summary>
		/// bitmapHolder and markerHolder are filled in pairs in InitializeMap, so index i of one
		/// matches index i of the other; OnDestroy relies on this when releasing them.
		/// </summary>
		private List<Bitmap> bitmapHolder;
		private List<Marker> markerHolder;
		private PolylineOptions polyline;
		/// <summary>
		/// Camera state saved before navigating to another screen and on every camera change;
		/// InitializeMap restores it instead of fitting the route bounds.
		/// </summary>
		private float? lastZoom = null;
		private LatLng lastCenter = null;
		private MediaPlayer _mediaPlayer;
		private CustomMediaController _soundController;
		private ImageButton _showSoundControllerButton;
		/// <summary>
		/// POI whose offer is shown in the offer layout (0 when none); soundPoiID is the POI whose
		/// sound the current player holds.
		/// </summary>
		private int currentPoiID;
		private int soundPoiID;
		/// <summary>
		/// Radius in meters, since Location.DistanceBetween reports meters; used both for reaching
		/// special points and for triggering POIs.
		/// </summary>
		private readonly float VISITED_RADIUS = 50F;
		#endregion

		public StartRouteFragment()
		{
			
		}

		#region implemented abstract members of BaseFragment

		/// <summary>
		/// Static so callers can set the route and POI type filter before creating the fragment;
		/// PointInterest is cleared again in OnDestroy.
		/// </summary>
		public static string RouteID { get; set; }

		public static List<PoiType> PointInterest { get; set; }

		public static int? CenterId { get; set; }

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.StartRouteFragment, container, false);
		}

		public override void OnActivityCreated(Bundle p0)
		{
			base.OnActivityCreated(p0);
			_view = Activity.FindViewById<RelativeLayout>(Resource.Id.map_container_layout);
			bitmapHolder = new List<Bitmap>();
			markerHolder = new List<Marker>();
			// Adds a history entry for this route on a pool thread, only when the user's history
			// has no entry with the same RouteId, so repeated starts do not duplicate it.
			ThreadPool.QueueUserWorkItem(delegate 
			{ 
				var result = DataService.GetHistory(PrilavexApplication.Login, PrilavexApplication.Password, false);
				var histories = result.Where(h =>h.RouteId == RouteID).ToList();
				if (histories.Count == 0)
				{
					HistoryElement history = new HistoryElement();
					history.RouteId = RouteID;
					history.Timestamp = DateTime.Now.ToShortDateString();

					DataService.SetHistory(PrilavexApplication.Login, PrilavexApplication.Password, history);
				}
			});
 
            locationManager = (LocationManager)Activity.GetSystemService(Context.LocationService);
			// Requests GPS fixes at most once per 1000 ms and only after at least 1 m of movement;
			// this fragment receives them in OnLocationChanged.
			locationManager.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 1, this);
			locationManager.AddGpsStatusListener(this);
			firstStart = true;
			CurrentTask = new StartRouteGetRoutesTask(this);
			CurrentTask.Execute(null);
		}

		public override void OnPause()
		{
			base.OnPause();
			if (_mediaPlayer != null)
			{
				_mediaPlayer.Pause();
			}
		}

		public override void OnDestroyView()
		{
			// Removes the nested map fragment tagged "route_map" when the view is torn down,
			// falling back to a tag lookup when InitializeMap never stored it.
			if (baseMapFragment == null)
				baseMapFragment = (BaseMapFragment)FragmentManager.FindFragmentByTag("route_map");
			var trans = this.FragmentManager.BeginTransaction();
			if (baseMapFragment != null)
				trans.Remove(baseMapFragment);
			trans.Commit();
			base.OnDestroyView();
		}
        #endregion
		private void GoToMyLocation(object sender, EventArgs e)
		{
			// Centers the camera on the map's own location dot; when the map has no fix yet, a
			// toast tells the user there is no GPS range.
			var gpsStatus = locationManager.GetGpsStatus(null);
			try
			{
				if (map.MyLocation != null)
				{                    
					var camera = CameraUpdateFactory.NewLatLng(new LatLng(map.MyLocation.Latitude, map.MyLocation.Longitude));
					map.AnimateCamera(camera);
				}
				else
				{
					Toast.MakeText(Activity, Resource.String.NoGpsRangeText, ToastLength.Long).Show();
				}
			}
			catch (Exception ex)
			{
				global::Android.Util.Log.Error(Class.Name, ex.Message);
			}
		}

		#region Event handlers
		/// <summary>
		/// Event-handler overload that shows the stop/settings menu; the parameterless ShowPopup
		/// further down shows the progress overlay instead.
		/// </summary>
		private void ShowPopup(object sender, EventArgs e)
		{
			_popupMenu.Visibility = ViewStates.Visible;
			_popupMenu.StartAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.show_stopbuttons));

		}

		private void HidePopup(object sender, EventArgs e)
		{
			_popupMenu.StartAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.hide_stopbuttons));
			_popupMenu.Visibility = ViewStates.Gone;
		}

		private void StopRouteClick(object sender, EventArgs e)
		{
			this.BackButtonClick(sender, e);
		}

		/// <summary>
		/// Second popup asking the user to confirm stopping the route; its stop button goes back
		/// via BackButtonClick.
		/// </summary>
		private void ShowPopupStop(object sender, EventArgs e)
		{
			_popupStopRoute.Visibility = ViewStates.Visible;
			_popupStopRoute.StartAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.show_stopbuttons));

		}

		private void HidePopupStop(object sender, EventArgs e)
		{
			_popupStopRoute.StartAnimation(AnimationUtils.LoadAnimation(Activity, Resource.Animation.hide_stopbuttons));
			_popupStopRoute.Visibility = ViewStates.Gone;
		}

		private void GoToInfo(object sender, EventArgs e)
		{
			var view = new RouteInfoFragment();
			view.PreviousView = RouteInfoFragment.Previous.START_ROUTE;
			// Saves the camera before navigating so InitializeMap can return to the same view when
			// this fragment is shown again.
			lastZoom = map.CameraPosition.Zoom;
			lastCenter = map.CameraPosition.Target;
			((TabNavigatorActivity)Activity).NavigateTo(view, true);
		}

		private void GoToSettings(object sender, EventArgs e)
		{
			var view = new SettingsStartFragment();
			view.IsLocal = true;
			view.PoiTypes = StartRouteFragment.PointInterest;
			lastZoom = map.CameraPosition.Zoom;
			lastCenter = map.CameraPosition.Target;
			((TabNavigatorActivity)Activity).NavigateTo(view, true);
		}

		private void FollowOnFacebookButtonClick(object sender, EventArgs e)
		{
			// Facebook sharing runs on a pool thread; the outcome comes back through
			// SharingHelperResult.
			ThreadPool.QueueUserWorkItem(delegate { sharingHelper.ShareFacebook(); });
		}

		private void FollowOnTwitterButtonClick(object sender, EventArgs e)
		{
			// Shows the full-screen progress overlay first; SharingHelperResult hides it again
			// when sharing reports a result.
			this.ShowPopup();
			var disp = Activity.WindowManager.DefaultDisplay;
			ThreadPool.QueueUserWorkItem(delegate { sharingHelper.ShareTwitter(disp.Width, disp.Height); });
		}

		/// <summary>
		/// Maps each sharing outcome to a dialog title and one or more body lines; an outcome not
		/// listed here shows nothing besides hiding the progress overlay.
		/// </summary>
		private void SharingHelperResult(SharingResult sharingResult)
		{
			this.HidePopup();

			var body = new StringBuilder();
			string title = string.Empty;

			switch (sharingResult)
			{
				case SharingResult.Error:
					title = Resources.GetString(Resource.String.RouteSharingError);
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingUserNotLoggedIn));
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingLewisSiteNotOpen));
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingConnectedToInternet));
					ShowDialog(title, body.ToString(), Resources.GetString(Resource.String.Close));
					break;
				case SharingResult.Declined:
					title = Resources.GetString(Resource.String.RouteSharingPermmitionDeclined);
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingUserNotAllowApplication));
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingInternetChanges));
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingApplicationContact));
					ShowDialog(title, body.ToString(), Resources.GetString(Resource.String.Close));
					break;
				case SharingResult.Confirmed:
					title = Resources.GetString(Resource.String.RouteSharingFollow);
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingFollowNow));
					ShowDialog(title, body.ToString(), Resources.GetString(Resource.String.Close));
					break;
				case SharingResult.Empty:
					title = Resources.GetString(Resource.String.BadConnectionTitle);
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingEmptyBody));
					ShowDialog(title, body.ToString(), Resources.GetString(Resource.String.Close));
					break;
				case SharingResult.SharingNotAvailable:
					title = Resources.GetString(Resource.String.RouteSharingError);
					body.AppendLine(Resources.GetString(Resource.String.RouteSharingSharingNotAvailableBody));
					ShowDialog(title, body.ToString(), Resources.GetString(Resource.String.Close));
					break;
			}
		}

        #endregion
		private void ShowToast(int resourceId)
		{
			Toast.MakeText(Activity, resourceId, ToastLength.Long).Show();
		}

		/// <summary>
		/// Builds a single-button dialog and keeps it in alertDialog, replacing any dialog stored
		/// there before.
		/// </summary>
		private void ShowDialog(string title, string body, string buttonText)
		{
			alertDialog = new AlertDialog.Builder(Activity).Create();
			alertDialog.SetTitle(title);
			alertDialog.SetMessage(body);
			alertDialog.SetButton(buttonText, (dialog, which) =>
			{
				this.alertDialog.Hide();
				this.alertDialog.Dismiss();
			});
			alertDialog.Show();
		}

		#region Initialization

		/// <summary>
		/// Looks up every widget, sets the initial selection state of the previous/current/next
		/// point controls, and attaches click handlers; most of these handlers are detached again
		/// in OnDestroy.
		/// </summary>
		protected override void InitializeWidgets()
		{
			GetView(Resource.Id.PopupLayoutStopRoute, out _popupStopRoute);
			GetView(Resource.Id.PopupLayout, out _popupMenu);

			GetView(Resource.Id.PopupStopButton, out _popupStopButton);
			GetView(Resource.Id.PopupCancelrButton, out _popupCancelButton);
			GetView(Resource.Id.StopRouteButton, out _stopRouteButton);
			GetView(Resource.Id.SettingsButton, out _settingsButton);
			GetView(Resource.Id.InfoButton, out _infoButton);
			GetView(Resource.Id.CancelButton, out _cancelButton);
			GetView(Resource.Id.pointCurrent, out _pointCurrent);  
			GetView(Resource.Id.followOnTwitter, out _followOnTwitterButton);
			GetView(Resource.Id.followOnFacebook, out _followOnFacebookButton);
			GetView(Resource.Id.distanceCurrent, out _distanceCurrent);
			GetView(Resource.Id.distanceNext, out _distanceNext);
			GetView(Resource.Id.routeValue, out _routeValue);
			GetView(Resource.Id.routeCurrentValue, out _routeCurrentValue);
			GetView(Resource.Id.pointBefore, out _pointBefore);
			GetView(Resource.Id.pointAfter, out _pointAfter);
			GetView(Resource.Id.LinearLayout03, out _popupButton);
			GetView(Resource.Id.crossIcon, out _crossButton);	
			GetView(Resource.Id.circleBar, out _circleBar);
			GetView(Resource.Id.showSoundControllerButton, out _showSoundControllerButton);
			GetView(Resource.Id.routeStatContainer, out _routeStatContainer);
			GetView(Resource.Id.offerTitle, out _offertitle);
			GetView(Resource.Id.offerDescription, out _offerdescription);
			GetView(Resource.Id.offerLayout, out _offerlayout);
			// Tapping the offer banner opens the POI stored in currentPoiID.
			_offerlayout.Click += GoToPoi;
			_pointAfter.Selected = true;
			_pointBefore.Selected = false;
			_pointCurrent.Enabled = false;
			_pointCurrent.Selected = true;
			_popupButton.Click += ShowPopup;
			_cancelButton.Click += HidePopup;
			_settingsButton.Click += GoToSettings;
			_infoButton.Click += GoToInfo;
			_stopRouteButton.Click += ShowPopupStop;
			_popupCancelButton.Click += HidePopupStop;
			_popupStopButton.Click += StopRouteClick;
			_crossButton.Click += GoToMyLocation;		
			_followOnTwitterButton.Click += FollowOnTwitterButtonClick;
			_followOnFacebookButton.Click += FollowOnFacebookButtonClick;
			_showSoundControllerButton.Click += ShowSoundControllerButtonClick;
		}

		/// <summary>
		/// Loads route details, the POI list and the POI type settings, then fills the point and
		/// distance labels on the UI thread; it does blocking I/O and is public, so it is meant to
		/// run off the UI thread before AfterLoadData.
		/// </summary>
		public void LoadData()
		{
			if (IsLocal)
			{
				try
				{
					// Local mode reads the route and POI JSON from the assets route_details.txt
					// and poiList.txt; a failure here is only logged.
					using (System.IO.Stream fi = Activity.Assets.Open("route_details.txt"))
					using (System.IO.Stream pl = Activity.Assets.Open("poiList.txt"))
					using (System.IO.StreamReader sr = new System.IO.StreamReader(fi))
					using (System.IO.StreamReader psl = new System.IO.StreamReader(pl))
					{
						var routeDetails = sr.ReadToEnd();
						route = RouteDetailsDeserializer.Deserialize(routeDetails);
						PointInterest = DataService.GetSettings();
						var routePoiDetails = psl.ReadToEnd();
						poiList = PoiDetailsListDeserializer.Deserialize(routePoiDetails);
					}
				}
				catch (Exception ex)
				{
					global::Android.Util.Log.Error(Class.Name, ex.Message);
				}
			}
			else
			{
				route = DataService.GetRouteDetails(RouteID, false);
				poiList = DataService.GetPOIList(RouteID, false);
				// Keeps a filter already passed in through the static PointInterest and fetches
				// the settings only when none was given.
				if (PointInterest == null)
				{
					PointInterest = DataService.GetSettings();
				}
			}
			Activity.RunOnUiThread(() =>
			{
				// Point 0 is treated as the current point and point 1 as the first one to reach,
				// so _nextNodeIndex starts at 1.
				if (route.SpecialPoints.Count > 0)
				{
					_nextNodeIndex = 1;
					_pointCurrent.Text = route.SpecialPoints[0].Title;
					if (route.SpecialPoints.Count > 1)
					{
						_pointAfter.Text = route.SpecialPoints[1].Title;
					}
					_pointBefore.Text = string.Empty;
					_distanceNext.Text = route.SpecialPoints[0].DistanceToNextnode;
				}
				_routeCurrentValue.Text = "0.0";
				_routeValue.Text = route.Distance;
			});
		}

		#endregion

		#region Route calculations

		/// <summary>
		/// Shifts the labels one step when the point at index - 1 has been reached; index is
		/// _nextNodeIndex after CheckIfInPointRange incremented it. Example with 3 points: reaching
		/// point 1 gives index 2, so the next label becomes point 2's title, the next distance is
		/// point 1's and the current distance is point 0's; reaching point 2 gives index 3, which
		/// equals the count, so the route ends.
		/// </summary>
		private void SetSpecialPoint(int index)
		{
			// Resets the per-leg distance marker at every arrival.
			lastDistanceBetweenNodes = Single.MaxValue;
			refreshRouteProgress = false;

			if ((index > 0) && (index <= route.SpecialPoints.Count))
			{
				_pointBefore.Text = _pointCurrent.Text;
				_pointCurrent.Text = _pointAfter.Text;
				if (index < route.SpecialPoints.Count)
				{
					_pointAfter.Text = route.SpecialPoints[index].Title;
				}
				else
				{
					_pointAfter.Text = string.Empty;
				}
				_distanceNext.Text = route.SpecialPoints[index - 1].DistanceToNextnode;
				// Reads index - 2, so this needs index of at least 2; in OnLocationChanged it is
				// at least 2 because the first arrival raises _nextNodeIndex from 1.
				_distanceCurrent.Text = route.SpecialPoints[index - 2].DistanceToNextnode;
				if (route.SpecialPoints.Count == index)
				{
					// Copies the last fix so distance can keep being measured from it after the
					// route ends.
					myLastLocation = new Location(_myLocation);
					routeDone = true;
					ShowEndRouteAlert();
					// Null stops further special-point checks in OnLocationChanged, while
					// routeDone keeps distance tracking going.
					_nextNodeIndex = null;
					lastDistanceBetweenNodes = 0F;
				}
			}
		}

		#endregion
		/// <summary>
		/// Detaches handlers and releases location updates, audio, sharing, views, markers, bitmaps
		/// and the map; PointInterest is static, so it is cleared to stop the filter carrying over
		/// to the next route.
		/// </summary>
		public override void OnDestroy()
		{
			_popupButton.Click -= ShowPopup;
			_cancelButton.Click -= HidePopup;
			_settingsButton.Click -= GoToSettings;
			_infoButton.Click -= GoToInfo;
			_stopRouteButton.Click -= ShowPopupStop;
			_popupCancelButton.Click -= HidePopupStop;
			_popupStopButton.Click -= StopRouteClick;
			_crossButton.Click -= GoToMyLocation;			
			PointInterest = null;  
			if (_myLocation != null)
			{
				_myLocation.Dispose();
				_myLocation = null;
			}
			locationManager.RemoveUpdates(this);
			locationManager.RemoveGpsStatusListener(this);
			locationManager.Dispose();
			locationManager = null;
			if (_mediaPlayer != null)
			{
				_mediaPlayer.Release();
				_mediaPlayer = null;
			}
			_followOnTwitterButton.Click -= FollowOnTwitterButtonClick;
			_followOnFacebookButton.Click -= FollowOnFacebookButtonClick;
			PrilavexApplication.SharingHelper = null;
			if (sharingHelper != null)
			{
				sharingHelper.SharingResultAction -= SharingHelperResult;
				sharingHelper.Dispose();
				sharingHelper = null;
			}
			route = null;
			poiList = null;
			if (_view != null)
			{
				_view.Dispose();
				_view = null;
			}
			if (polyline != null)
				polyline.Dispose();
			if (bitmapHolder != null)
			{
				// Walks the bitmaps and removes the marker at the same index when there is one,
				// then recycles the bitmap's memory.
				for (int i = 0; i < bitmapHolder.Count ; i++)
				{
					if (markerHolder != null && markerHolder.Count >= (i + 1) && markerHolder[i] != null)
					{
						markerHolder[i].Remove();
						markerHolder[i].Dispose();
					}
					bitmapHolder[i].Recycle();
					bitmapHolder[i].Dispose();
					bitmapHolder[i] = null;
				}
			}
			markerHolder = null;
			bitmapHolder = null;
			if (map != null)
			{
				map.Clear();
				map.Dispose();
				map = null;
			}
			base.OnDestroy();
		}

		/// <summary>
		/// Publishes the SharingHelper both globally and locally with HidePopup as its callback,
		/// then builds the map; it needs route to be loaded.
		/// </summary>
		public void AfterLoadData()
		{
			PrilavexApplication.SharingHelper = new SharingHelper(Activity, route, this.HidePopup, _view);
			sharingHelper = PrilavexApplication.SharingHelper;
			sharingHelper.SharingResultAction += SharingHelperResult;
			InitializeMap();
		}

		/// <summary>
		/// Returns early, leaving map null, when the "route_map" fragment, its PrilavexMapActivity
		/// or the inner "map" fragment cannot be found; OnLocationChanged then skips the camera
		/// fit.
		/// </summary>
		private void InitializeMap()
		{
			baseMapFragment = (BaseMapFragment)FragmentManager.FindFragmentByTag("route_map");
			if (baseMapFragment == null)
			{
				return;
			}
			prilavexMapActivity = baseMapFragment.LocalActivityManager.CurrentActivity as PrilavexMapActivity;
			if (prilavexMapActivity == null)
			{
				return;
			}
			prilavexMapActivity.BackClick += BackButtonClick;
			var mapFragment = (SupportMapFragment)prilavexMapActivity.SupportFragmentManager.FindFragmentByTag("map");
			if (mapFragment == null)
			{
				return;
			}
			map = mapFragment.Map;
			polyline = new PolylineOptions();
			// Alpha 191 of 255 makes the route line about 75% opaque.
			polyline.InvokeColor(Color.Argb(191, 27, 88, 156));

			foreach (var point in route.RoutePoints)
			{
				// Every route point is folded into minLat/minLng/maxLat/maxLng, which frame the
				// first camera view.
				minLat = point.Latitude.Min(minLat);
				minLng = point.Longitude.Min(minLng);
				maxLat = point.Latitude.Max(maxLat);
				maxLng = point.Longitude.Max(maxLng);
				polyline.Add(new LatLng(point.Latitude, point.Longitude));
			}

			map.AddPolyline(polyline);

			//Zet start en finish punt op de kaart
			foreach (var loc in route.SpecialPoints)
			{
				// Each special point gets its own rendered bitmap; the marker uses the bitmap just
				// added at the end of bitmapHolder.
				bitmapHolder.Add(BitmapHelper.GetRouteSpecialPoint(Activity, loc.Title));
				var markerOpts2 = new MarkerOptions();
				markerOpts2.SetPosition(new LatLng(loc.Latitude, loc.Longitude));
				markerOpts2.InvokeIcon(BitmapDescriptorFactory.FromBitmap(bitmapHolder[bitmapHolder.Count - 1]));
				markerHolder.Add(map.AddMarker(markerOpts2));

			}


			//POI
			foreach (var point in poiList)
			{
				// Only POIs whose first type is enabled in PointInterest get a marker and count
				// toward the camera bounds.
				if (IsValid(point.poiType[0]))
				{
					bitmapHolder.Add(BitmapHelper.GetPoi(Activity, point.poiType[0]));
					var markerOptions = new MarkerOptions();
					markerOptions.SetTitle(point.poiTitle);
					// The POI id travels in the snippet so MarkerClick can parse it back when the
					// info window is tapped.
					markerOptions.SetSnippet(point.poiID.ToString());

					minLat = point.poiPositionLatitude.Min(minLat);
					minLng = point.poiPositionLongitude.Min(minLng);
					maxLat = point.poiPositionLatitude.Max(maxLat);
					maxLng = point.poiPositionLongitude.Max(maxLng);
					markerOptions.SetPosition(new LatLng(point.poiPositionLatitude, point.poiPositionLongitude));

					markerOptions.InvokeIcon(BitmapDescriptorFactory.FromBitmap(bitmapHolder[bitmapHolder.Count - 1]));


					markerHolder.Add(map.AddMarker(markerOptions));
				}
			}

			adapter = new MapInfoAdapter(Activity);
			map.MyLocationEnabled = true;
			// The built-in location button is hidden; the cross icon does the same job through
			// GoToMyLocation.
			map.UiSettings.MyLocationButtonEnabled = false;
			map.SetInfoWindowAdapter(adapter);
			map.InfoWindowClick += MarkerClick;

			if (lastCenter != null && lastZoom != null)
			{
				map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(lastCenter, (float)lastZoom));
			}
			else
			{
				bounds = new LatLngBounds(new LatLng((double)minLat, (double)minLng), new LatLng((double)maxLat, (double)maxLng));
				// Fits the route and visible POIs with 25 pixels of padding when no camera state
				// was saved.
				map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 25));
			}
			// Keeps lastZoom/lastCenter in step with every camera move.
			map.CameraChange += CenterOnPoi;
		}

		private void CenterOnPoi(object sender, EventArgs e)
		{
			lastZoom = map.CameraPosition.Zoom;
			lastCenter = map.CameraPosition.Target;
		}

		// ReSharper disable once UnusedParameter.Local
		private void MarkerClick(object sender, GoogleMap.InfoWindowClickEventArgs e)
		{
			// Parses the snippet set in InitializeMap back into the POI id and passes it to
			// PoiInfoFragment through its static fields.
			int idPoi = Convert.ToInt32(e.P0.Snippet);
			PoiInfoFragment.Route_ID = RouteID;
			PoiInfoFragment.POI_ID = idPoi;
			PoiInfoFragment.Previous_StartRoute = true;
			lastZoom = map.CameraPosition.Zoom;
			lastCenter = map.CameraPosition.Target;
			((TabNavigatorActivity)Activity).NavigateTo(new PoiInfoFragment(), true);
		}

		/// <summary>
		/// Dismisses the progress overlay on the UI thread; SharingHelper also receives this method
		/// as a callback and may call it from a pool thread.
		/// </summary>
		private void HidePopup()
		{
			Activity.RunOnUiThread(delegate
			{
				if (_popupProgressBar != null)
				{
					_popupProgressBar.Dismiss();
				}
			});
		}

		/// <summary>
		/// Creates a full-screen PopupProgressBar centered on _view; it runs on the UI thread so it
		/// can be called from background code.
		/// </summary>
		private void ShowPopup()
		{
			Activity.RunOnUiThread(delegate
			{
				var disp = Activity.WindowManager.DefaultDisplay;
				_popupProgressBar = new PopupProgressBar(Activity);
				_popupProgressBar.Width = disp.Width;
				_popupProgressBar.Height = disp.Height;
				_popupProgressBar.ShowAtLocation(_view, GravityFlags.Center, 0, 0);
			});
		}



		/// <summary>
		/// Returns true when the current fix is closer than radius meters to the given special
		/// point, and in that case also moves _nextNodeIndex on by one, which SetSpecialPoint then
		/// receives.
		/// </summary>
		private bool CheckIfInPointRange(int pointIndex, float radius)
		{
			var specialPoint = route.SpecialPoints[pointIndex];
			Location.DistanceBetween(_myLocation.Latitude, _myLocation.Longitude, specialPoint.Latitude, specialPoint.Longitude, results);
			if (results[0] < radius)
			{
				if (_nextNodeIndex != null)
				{
					_nextNodeIndex = _nextNodeIndex + 1;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks every POI against the current fix: a nearby POI with a sound gets a player
		/// (reused when it is the same POI), and a nearby POI with both offer fields fills the
		/// offer banner.
		/// </summary>
		private void CheckIfInPoiRange(float radius)
		{
			var validOffer = false;
			foreach (var poi in poiList)
			{
				Location.DistanceBetween(_myLocation.Latitude, _myLocation.Longitude, poi.poiPositionLatitude, poi.poiPositionLongitude, results);
				if (results[0] < radius && !String.IsNullOrEmpty(poi.SoundFragment))
				{
					try
					{
						var created = false;
						// A new player is made only for a different POI or when none exists, so
						// staying near one POI does not restart its audio on every fix.
						if (_mediaPlayer == null || soundPoiID != poi.poiID)
						{
							if (_mediaPlayer != null)
								_mediaPlayer.Release();
							_mediaPlayer = MediaPlayer.Create(Activity, global::Android.Net.Uri.Parse(poi.SoundFragment));
							_mediaPlayer.SetAudioStreamType(global::Android.Media.Stream.Music);
							_mediaPlayer.SetOnPreparedListener(this);
							soundPoiID = poi.poiID;
							created = true;
						}
						// The controller is created once and reused for every later sound.
						if (_soundController == null)
						{
							_soundController = new CustomMediaController(Activity);
							_soundController.SetMediaPlayer(this);
							_soundController.ShowEvent += OnShowSoundController;
							_soundController.HideEvent += OnHideSoundController;
						}
						// MediaPlayer.Create returns the player prepared, so the listener is not called.
						if (created)
							OnPrepared(_mediaPlayer);
					}
					catch (Java.Lang.RuntimeException ex)
					{
						global::Android.Util.Log.Error(TAG, ex.Message);
					}
					catch (Exception ex)
					{
						global::Android.Util.Log.Error(TAG, ex.Message);
					}
				}
				// When several POIs with offers are in range, the last one in the list fills the
				// banner.
				if (results[0] < radius && !String.IsNullOrEmpty(poi.offerTitle) && !String.IsNullOrEmpty(poi.offerDescription))
				{
					_offerdescription.Text = poi.offerDescription;
					_offertitle.Text = poi.offerTitle;
					_offerlayout.Visibility = ViewStates.Visible;
					currentPoiID = poi.poiID;
					validOffer = true;
				}
				// validOffer only turns true, so once an offer is shown later POIs do not hide it;
				// POIs before it may hide the banner briefly, but the result after the loop is
				// visible exactly when some in-range POI has an offer.
				if (!validOffer)
				{
					_offerlayout.Visibility = ViewStates.Gone;
					currentPoiID = 0;
				}
			}
		}

		private void GoToPoi(object sender, EventArgs e)
		{
			PoiInfoFragment.Route_ID = RouteID;
			PoiInfoFragment.POI_ID = currentPoiID;
			PoiInfoFragment.Previous_StartRoute = true;
			lastZoom = map.CameraPosition.Zoom;
			lastCenter = map.CameraPosition.Target;
			((TabNavigatorActivity)Activity).NavigateTo(new PoiInfoFragment(), true);
		}

		/// <summary>
		/// Matches on exact coordinate equality; First throws when no POI sits at those
		/// coordinates.
		/// </summary>
		private POI GetPoi(double lat, double lon)
		{
			return poiList.First(x => x.poiPositionLatitude == lat && x.poiPositionLongitude == lon);
		}

		/// <summary>
		/// Adds one step to the total and shows it; the step also becomes lastDistanceBetweenNodes.
		/// It is skipped while the label is not yet bound.
		/// </summary>
		private void RefreshRouteProgress(float distance)
		{
			if (_routeCurrentValue != null)
			{
				currentDistanceInMeters = currentDistanceInMeters + distance;
				_routeCurrentValue.Text = MetersToKilometers(currentDistanceInMeters);
				lastDistanceBetweenNodes = distance;
				refreshRouteProgress = true;
			}
		}

		/// <summary>
		/// Non-cancelable dialog at route end: the first button leaves through BackButtonClick, the
		/// second keeps the map open and hides the circle bar.
		/// </summary>
		private void ShowEndRouteAlert()
		{
			alertDialog = new AlertDialog.Builder(Activity).Create();
			alertDialog.SetCancelable(false);
			alertDialog.SetCanceledOnTouchOutside(false);
			alertDialog.SetTitle(Resources.GetString(Resource.String.RouteEndTitle));
			alertDialog.SetMessage(Resources.GetString(Resource.String.RouteEndMessage));
			alertDialog.SetButton(Resources.GetString(Resource.String.GoBack),
				(dialog, which) =>
				{
					this.BackButtonClick(null, null);
				});
			alertDialog.SetButton2(Resources.GetString(Resource.String.NotNow),
				(dialog, which) =>
				{
					Activity.RunOnUiThread(delegate
					{
						_circleBar.Visibility = ViewStates.Invisible;
					});
				});
			alertDialog.Show();
		}

		/// <summary>
		/// Formats meters as kilometers with one decimal; 1234 m gives "1.2", using the current
		/// culture's decimal separator.
		/// </summary>
		private string MetersToKilometers(float meters)
		{
			return String.Format("{0:0.0}", meters / 1000);
		}

		/// <summary>
		/// A POI type id is valid when a PointInterest entry has the same Id as text and its Status
		/// is true.
		/// </summary>
		private bool IsValid(string idPoint)
		{
			return PointInterest.Any(x => x.Id.ToString() == idPoint && x.Status);
		}

		#region ILocationListener implementation
        
		/// <summary>
		/// Ignores fixes when the fragment has no view. The first fix while the map exists widens
		/// the bounds to include the user and moves the camera; after that each fix either advances
		/// to the next special point or adds the distance since the previous fix. POI ranges are
		/// checked on every fix with a view, and the fix is then kept as the previous one.
		/// </summary>
		public void OnLocationChanged(Location location)
		{
			if (View == null)
			{
				return;
			}
			_myLocation = location;
			if (firstStart && map != null)
			{
				minLat = location.Latitude.Min(minLat);
				minLng = location.Longitude.Min(minLng);
				maxLat = location.Latitude.Max(maxLat);
				maxLng = location.Longitude.Max(maxLng);
				bounds = new LatLngBounds(new LatLng((double)minLat, (double)minLng), new LatLng((double)maxLat, (double)maxLng));
				map.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(bounds, 25));	
				// Setting the previous fix to this one makes the first distance step 0 m.
				myLastLocation = location;
				firstStart = false;
			}

			if (!firstStart)
			{
				if (_nextNodeIndex != null && CheckIfInPointRange((int)_nextNodeIndex, VISITED_RADIUS))
				{
					SetSpecialPoint((int)_nextNodeIndex);
				}
				else if (_nextNodeIndex != null || routeDone)
				{
					Location.DistanceBetween(_myLocation.Latitude, _myLocation.Longitude, myLastLocation.Latitude, myLastLocation.Longitude, results);
					RefreshRouteProgress(results[0]);
				}
			}
			CheckIfInPoiRange(VISITED_RADIUS);           
			myLastLocation = _myLocation;
		}

		/// <summary>
		/// Shows a dialog with a close button and a button that opens the system location settings
		/// through the LOCATION_SOURCE_SETTINGS intent action.
		/// </summary>
		public void OnProviderDisabled(string provider)
		{
			alertDialog = new AlertDialog.Builder(Activity).Create();
			alertDialog.SetTitle(Resources.GetString(Resource.String.GpsSettingsTitle));
			alertDialog.SetMessage(Resources.GetString(Resource.String.GpsSettingsMessage));
			alertDialog.SetButton(Resources.GetString(Resource.String.Close),
				(dialog, which) =>
				{
					this.alertDialog.Hide();
					this.alertDialog.Dismiss();
				});
			alertDialog.SetButton2(Resources.GetString(Resource.String.Settings), (dialog, which) =>
			{
				// This will show the location settings.									
				Intent intent = new Intent("android.settings.LOCATION_SOURCE_SETTINGS");
				Activity.StartActivity(intent);
			});
			alertDialog.Show();
		}

		public void OnProviderEnabled(string provider)
		{

		}

		public void OnStatusChanged(string provider, Availability status, Bundle extras)
		{

		}

		#endregion

		#region IGpsStatusListener implementation
		public void OnGpsStatusChanged(GpsEvent e)
		{

		}
        #endregion
        #region PlayerControllerMethods
		/// <summary>
		/// MediaController.IMediaPlayerControl members: no buffering is reported and seeking is not
		/// offered, so the controller shows only pause/play.
		/// </summary>
		public int BufferPercentage
		{
			get
			{
				return 0;
			}
		}

		public bool CanPause()
		{
			return true;
		}

		public bool CanSeekBackward()
		{
			return false;
		}

		public bool CanSeekForward()
		{
			return false;
		}

		/// <summary>
		/// Reports 0 when no sound has been created yet, so the controller can query it safely.
		/// </summary>
		public int CurrentPosition
		{
			get
			{
				if (_mediaPlayer != null)
				{
					return _mediaPlayer.CurrentPosition;
				}
				return 0;
			}
		}
        #endregion
		public int Duration
		{
			get
			{
				if (_mediaPlayer != null)
				{
					return _mediaPlayer.Duration;
				}
				return 0;
			}
		}

		public bool IsPlaying
		{
			get
			{
				return _mediaPlayer != null && _mediaPlayer.IsPlaying;
			}
		}

		public void Pause()
		{
			_mediaPlayer.Pause();
		}

		public void SeekTo(int pos)
		{
			_mediaPlayer.SeekTo(pos);
		}

		public void Start()
		{
			_mediaPlayer.Start();
		}

		/// <summary>
		/// Called by hand from CheckIfInPoiRange after a player is created; it anchors the
		/// controller to this fragment's view and posts Run to the current thread's looper.
		/// </summary>
		public void OnPrepared(MediaPlayer mp)
		{
			_soundController.SetMediaPlayer(this);
			_soundController.SetAnchorView(View);
			new Handler().Post(Run);
		}

		/// <summary>
		/// Shows the controller, starts playback if it is not already playing, and pads the
		/// controller's bottom by the route stats container's height so it sits above that panel.
		/// </summary>
		private void Run()
		{
			_soundController.Enabled = true;
			_soundController.Show();
			if (!IsPlaying)
			{
				Start();
			}
            _soundController.SetPadding(0, 0, 0, _routeStatContainer.MeasuredHeight);

		}
        #region Controllerr

		/// <summary>
		/// The controller's show/hide events toggle a button that lets the user bring the hidden
		/// controller back.
		/// </summary>
		private void OnHideSoundController()
		{
			_showSoundControllerButton.Visibility = ViewStates.Visible;
		}

		private void OnShowSoundController()
		{
			_showSoundControllerButton.Visibility = ViewStates.Gone;
		}

		private void ShowSoundControllerButtonClick(object sender, EventArgs e)
		{
			_soundController.Show();
		}

        #endregion
	}
}
