/*
 * Shows a point of interest: its title, image, phone, address, opening hours for seven days,
 * website, description, offer, favourite state and an optional sound clip with an on-screen media
 * controller. The POI is picked through the static POI_ID and Route_ID, which must be set before
 * the fragment is created, and Previous_StartRoute decides whether a back-to-centre button
 * appears. LoadData fetches the POI and its favourite flag. AfterLoadData fills the widgets and
 * shows each section only when it has data. The fragment itself acts as the controller's
 * IMediaPlayerControl and forwards to the MediaPlayer it owns, which is paused in OnPause and
 * released in OnDestroy.
 */
using System;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Controlls;
using Prilavex.Android.Helpers;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Java.Lang;
using Uri = Android.Net.Uri;

namespace Prilavex.Android.Fragments
{
	public class PoiInfoFragment : BaseFragment, MediaPlayer.IOnPreparedListener, MediaController.IMediaPlayerControl
	{
		private POI _poi_model;
		private ImageView _icon;
		private TextView _title;
		private TextView _telephone;
		private TextView _address;
		private TextView _openday1;
		private TextView _openday2;
		private TextView _openday3;
		private TextView _openday4;
		private TextView _openday5;
		private TextView _openday6;
		private TextView _openday7;
		private TextView _description;
		private TextView _website;
		private TextView _openingtitle;
		private FavoriteButton _favorite;
		private Button _backCenter;
		private bool _favoriteflag;
		private TextView _offer;
		private TextView _overtitle;
		/// <summary>
		/// Null until a sound clip is loaded and again after OnDestroy; the CurrentPosition,
		/// Duration and IsPlaying getters check for null for that reason.
		/// </summary>
		private MediaPlayer _mediaPlayer;
		private CustomMediaController _soundController;
		/// <summary>
		/// Visible only while the controller is hidden, so the user can bring the controller back.
		/// </summary>
		private ImageButton _showSoundControllerButton;

		/// <summary>
		/// Static properties: the caller sets them before navigating here, and every instance
		/// shares them.
		/// </summary>
		public static int POI_ID { get; set; }
        public static string Route_ID { get; set; }
        public static bool Previous_StartRoute {get;set;}
		
        public PoiInfoFragment()
		{

		}

	    public void LoadData()
		{
			_poi_model = ((BaseActivity)Activity).DataService.GetPoiByID(POI_ID, Route_ID);
			// Reads the favourite flag with the ID of the loaded model, so GetPoiByID must return
			// a POI before this line runs.
			_favoriteflag = DataService.IsFavoritePOI(_poi_model.poiID);
		}

        public void AfterLoadData()
        {
            _title.Text = _poi_model.poiTitle;
            if (_poi_model.poiImage != string.Empty)
            {
                // The retina image address is passed both to the constructor and to Execute,
                // together with "poi" plus the POI ID.
                new AdapterImageDownload(_icon, "poi" + POI_ID, this, _poi_model.poiRetinaImage).Execute(_poi_model.poiRetinaImage);
            }
            if (!string.IsNullOrEmpty(_poi_model.poiPhoneNumber))
            {
                _telephone.Text = _poi_model.poiPhoneNumber;
                ((LinearLayout) _telephone.Parent).Visibility = ViewStates.Visible;
            }
            // The address block appears when any one of its five parts is set.
            if (!string.IsNullOrEmpty(_poi_model.poiAddressStreet) || !string.IsNullOrEmpty(_poi_model.poiAddressNumber) || !string.IsNullOrEmpty(_poi_model.poiAddressPostCode) || !string.IsNullOrEmpty(_poi_model.poiAddressTown) || !string.IsNullOrEmpty(_poi_model.poiAddressCountryName))
            {
                // Builds three HTML lines: street and number, then post code and town, then
                // country. With street S, number 12, post code P, town T and country C this gives
                // "S 12<br/>P T<br/>C"; a missing part leaves an empty spot in its line.
                var resultaat = _poi_model.poiAddressStreet + " " + _poi_model.poiAddressNumber + "<br/>" + _poi_model.poiAddressPostCode + " " + _poi_model.poiAddressTown + "<br/>" + _poi_model.poiAddressCountryName;
                _address.SetText(Html.FromHtml(resultaat), TextView.BufferType.Normal);
                ((LinearLayout) _address.Parent).Visibility = ViewStates.Visible;
            }
            // Becomes true when at least one day has hours, so the opening-hours header appears
            // only above a non-empty list.
            bool openingflag = false;
            // All seven days are handled the same way; a day with no text leaves its row as the
            // layout defines it.
            if (!string.IsNullOrEmpty(_poi_model.poiDay1OpeningAndClosing))
            {
                _openday1.Text = _poi_model.poiDay1OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday1.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay2OpeningAndClosing))
            {
                _openday2.Text = _poi_model.poiDay2OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday2.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay3OpeningAndClosing))
            {
                _openday3.Text = _poi_model.poiDay3OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday3.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay4OpeningAndClosing))
            {
                _openday4.Text = _poi_model.poiDay4OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday4.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay5OpeningAndClosing))
            {
                _openday5.Text = _poi_model.poiDay5OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday5.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay6OpeningAndClosing))
            {
                _openday6.Text = _poi_model.poiDay6OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday6.Parent).Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiDay7OpeningAndClosing))
            {
                _openday7.Text = _poi_model.poiDay7OpeningAndClosing;
                openingflag = true;
                ((LinearLayout) _openday7.Parent).Visibility = ViewStates.Visible;
            }
            if (openingflag)
            {
                _openingtitle.Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(_poi_model.poiWebsite))
            {
                _website.Text = _poi_model.poiWebsite;
                ((LinearLayout) _website.Parent).Visibility = ViewStates.Visible;
            }
            // The description is rendered as HTML, while the phone and website are set as plain
            // text.
            _description.SetText(Html.FromHtml(_poi_model.Description), TextView.BufferType.Normal);
            _favorite.Visibility = ViewStates.Visible;
            _favorite.IsChecked = _favoriteflag;
            // The offer section is shown or hidden explicitly in both branches, and its heading
            // reads "Over " followed by the POI title.
            if (!string.IsNullOrEmpty(_poi_model.offerDescription))
            {
                ((View) _offer.Parent).Visibility = ViewStates.Visible;
                _offer.Text = _poi_model.offerDescription;
                _overtitle.Text = "Over " + _poi_model.poiTitle;
            }
            else
            {
                ((View) _offer.Parent).Visibility = ViewStates.Gone;
            }
            // Without a sound clip, no player or controller is created.
            if(!string.IsNullOrEmpty(_poi_model.SoundFragment))
            {
                try
                {
                    // Any failure while creating the player or the controller is logged under TAG,
                    // and the screen stays as filled in above.
                    _mediaPlayer = MediaPlayer.Create(Activity, Uri.Parse(_poi_model.SoundFragment));
                    _mediaPlayer.SetAudioStreamType(Stream.Music);
                    _mediaPlayer.SetOnPreparedListener(this);
                    _soundController = new CustomMediaController(Activity);
                    _soundController.SetMediaPlayer(this);
                    // These handlers keep the show button in step with the controller: hidden
                    // while the controller shows, visible once it hides.
                    _soundController.ShowEvent += OnShowSoundController;
                    _soundController.HideEvent += OnHideSoundController;
                    // MediaPlayer.Create returns the player prepared, so the listener is not called.
                    OnPrepared(_mediaPlayer);
                }
                catch (RuntimeException ex)
                {
                    Log.Error(TAG, ex.Message);
                }
                catch (System.Exception ex)
                {
                    Log.Error(TAG, ex.Message);
                }
            }

        }

		void OnHideSoundController()
		{
			_showSoundControllerButton.Visibility = ViewStates.Visible;
		}

        void OnShowSoundController()
        {
            _showSoundControllerButton.Visibility = ViewStates.Gone;
        }

		public void SetFavourite()
		{

            this.DataService.SetFavouritePOIs(this.PrilavexApplication.Login, this.PrilavexApplication.Password, _poi_model.poiID);
			// The button changes only after the service call returns without throwing, and the
			// change is made on the UI thread.
			Activity.RunOnUiThread(() => _favorite.IsChecked = true);
		}

		public void RemoveFavorite()
		{
            this.DataService.RemoveFavoritePOI(this.PrilavexApplication.Login, PrilavexApplication.Password, POI_ID);
			Activity.RunOnUiThread(() => _favorite.IsChecked = false);

		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.PoiInfoFragmentLayout, container, false);
		}

		public override void OnActivityCreated(Bundle p0)
		{
			base.OnActivityCreated(p0);
			CurrentTask = new PoiInfoTask(this);
			CurrentTask.Execute();
		}

		public override void OnPause()
		{
			// Pausing rather than stopping keeps the playback position, so Start can resume from
			// there.
			base.OnPause();
			if(_mediaPlayer != null)
				_mediaPlayer.Pause();
		}

		public override void OnDestroy()
		{
			if (_mediaPlayer != null)
			{
				// Release frees the native player, and nulling the field makes CurrentPosition,
				// Duration and IsPlaying report 0 or false afterwards.
				_mediaPlayer.Release();
				_mediaPlayer = null;
			}
			base.OnDestroy();
		}

		protected override void InitializeWidgets()
		{
			GetView(Resource.Id.poicenterback,out _backCenter);
			GetView(Resource.Id.informatie, out _openingtitle);
			GetView(Resource.Id.moreinfo_description, out _description);
			GetView(Resource.Id.poiwebsite,out _website);
			GetView(Resource.Id.openday1, out _openday1);
			GetView(Resource.Id.openday2, out _openday2);
			GetView(Resource.Id.openday3, out _openday3);
			GetView(Resource.Id.openday4, out _openday4);
			GetView(Resource.Id.openday5, out _openday5);
			GetView(Resource.Id.openday6, out _openday6);
			GetView(Resource.Id.openday7, out _openday7);
			GetView(Resource.Id.poiiconic,out _icon);
			GetView(Resource.Id.moreinfo_title, out _title);
			GetView(Resource.Id.poitelephone, out _telephone);
			GetView(Resource.Id.poiaddress, out _address);
			GetView(Resource.Id.overpoitext, out _overtitle);
			GetView(Resource.Id.offertext, out _offer);
			GetView(Resource.Id.Poiinfo_favoritebtn, out _favorite);
			GetView(Resource.Id.showSoundControllerButton, out _showSoundControllerButton);
			_favorite.Click +=FavouriteClick;
			// The back-to-centre button is wired only when the user came from the start-route
			// screen; otherwise it is hidden and has no click handler.
			if (Previous_StartRoute)
			{
				_backCenter.Click += CenterBack;
				_backCenter.Visibility = ViewStates.Visible;
			}
			else
			{
				_backCenter.Visibility = ViewStates.Gone;
			}
			_showSoundControllerButton.Click += ShowSoundControllerButtonClick;
		}

		void ShowSoundControllerButtonClick(object sender, EventArgs e)
		{
			_soundController.Show();

            // Hides the show button directly, just as the controller's ShowEvent handler would.
            _showSoundControllerButton.Visibility = ViewStates.Gone;
		}
		
		void FavouriteClick(object sender, EventArgs e) 
		{
			FavoriteRepeat();
		}

		void FavoriteRepeat()
		{
			// Unchecked means the POI is not yet a favourite, so the click adds it; checked
			// removes it. SetFavourite or RemoveFavorite then sets the box to match.
			if (!_favorite.IsChecked)
			{
				CurrentTask = new PoiSetFavorite(this);
				CurrentTask.Execute();				
			}
			else
			{
				CurrentTask = new PoiRemoveFavorite(this);
				CurrentTask.Execute();
			}
		}

		void CenterBack(object sender, EventArgs e) 
		{
			// Stores the POI ID in StartRouteFragment's static CenterId before going back, so the
			// previous screen can read which POI to centre on.
			StartRouteFragment.CenterId = _poi_model.poiID;
			BackButtonClick(sender, e);
		}

	    /// <summary>
	    /// The members from here to Start implement MediaController.IMediaPlayerControl by
	    /// forwarding to _mediaPlayer; the controller reads them for progress and calls them for
	    /// its buttons.
	    /// </summary>
	    public int BufferPercentage
	    {
	        get { return 0; }
	    }

	    public bool CanPause()
	    {
	        return true;
	    }

	    public bool CanSeekBackward()
	    {
	        // Both seek-direction checks return false, which tells the controller that skipping
	        // back or forward is not supported; SeekTo still forwards a position to the player.
	        return false;
	    }

	    public bool CanSeekForward()
	    {
	        return false;
	    }

	    public int CurrentPosition
	    {
	        get
	        {
	            if(_mediaPlayer != null)
	                return _mediaPlayer.CurrentPosition;
	            return 0;
	        }
	    }

	    public int Duration
		{
	        get
	        {
	            if (_mediaPlayer != null) 
					return _mediaPlayer.Duration;
	            return 0;
	        }
	    }

	    public bool IsPlaying
	    {
	        get { return _mediaPlayer != null && _mediaPlayer.IsPlaying; }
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
		/// Called directly from AfterLoadData as well as registered as the prepared listener. It
		/// anchors the controller to the fragment's root view, then posts Run to a Handler, so the
		/// controller is shown on a later pass of the message queue rather than inside the current
		/// call.
		/// </summary>
		public void OnPrepared(MediaPlayer mp)
		{
			_soundController.SetMediaPlayer(this);
			_soundController.SetAnchorView(View);
			new Handler().Post(Run);

		}

		/// <summary>
		/// Runs in this order: enable and show the controller, start playback, then pad the
		/// controller's bottom by the activity's TabHeight.
		/// </summary>
		private void Run()
		{
			_soundController.Enabled = true;
			_soundController.Show();
			Start();
			_soundController.SetPadding(0,0,0,((TabNavigatorActivity)Activity).TabHeight);
		} 
	}
}
