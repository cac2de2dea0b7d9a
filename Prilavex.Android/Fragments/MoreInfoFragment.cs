/*
 * Shows a route's HTML description and title, and lets the user add the route to favourites or
 * remove it. The route comes from the static CurrentRouteID, which must be set before the fragment
 * is created. LoadData fetches the route details and the user's favourites. AfterLoadData puts
 * them into the widgets, which InitializeWidgets hid until then. Each favourite click starts a
 * task chosen by the button's current state, and SetFavorite or RemoveFavorite calls the data
 * service and then sets the button's checked state on the UI thread.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Activities;
using Prilavex.Android.Controlls;
using Prilavex.Android.Helpers.Task;
using Prilavex.Model;
using Android.Util;
using Android.Text;
using Android.Net;
using Android.Text.Method;

namespace Prilavex.Android.Fragments
{
	public class MoreInfoFragment : BaseFragment
	{
		private Button _startButton;
		private TextView _moreInfo;
		private TextView _title;
		/// <summary>
		/// Static, so every instance shares it and it stays set after the fragment is gone;
		/// StartClick passes it on to StartRouteFragment.
		/// </summary>
		public static string CurrentRouteID;
		private RouteDetail CurrentRouteDetail;
		private FavoriteButton _favoriteButton;
		/// <summary>
		/// Stays at its current value (false on a new instance) when the favourites list comes back
		/// null.
		/// </summary>
		private bool FavoriteFlag;

		public MoreInfoFragment()
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			return inflater.Inflate(Resource.Layout.MoreInfoFragmentLayout, container, false);
		}

		public override void OnActivityCreated(Bundle savedInstanceState)
		{
			base.OnActivityCreated(savedInstanceState);
			CurrentTask = new MoreInfoTask(this);
			CurrentTask.Execute();
		}

		protected override void InitializeWidgets()
		{
			GetView(Resource.Id.startButton, out _startButton);
			GetView(Resource.Id.moreinfo_description, out _moreInfo);
			GetView(Resource.Id.moreinfo_title, out _title);
			GetView(Resource.Id.Moreinfo_favoritebtn, out _favoriteButton);
			_startButton.Click += StartClick;
			_favoriteButton.Click += FavoriteClick;
			// Hidden until AfterLoadData has a route to show, so a failed load leaves no favourite
			// button to press.
			_favoriteButton.Visibility = ViewStates.Gone;
			_title.Visibility = ViewStates.Gone;

			// Makes links inside the HTML that AfterLoadData sets respond to taps.
			this._moreInfo.MovementMethod = LinkMovementMethod.Instance;
		}

		void FavoriteClick(object sender, EventArgs e) 
		{
			FavoriteRepeat();

		}

		void FavoriteRepeat()
		{
			// An unchecked button means the route is not yet a favourite, so the click adds it; a
			// checked one removes it.
			if (!_favoriteButton.IsChecked)
			{
				CurrentTask = new SetFavoriteTask(this);
				CurrentTask.Execute();				
			}
			else
			{
				CurrentTask = new RemoveFavoriteTask(this);
				CurrentTask.Execute();
			}
		}

		public void SetFavorite()
		{

            this.DataService.SetFavourites(this.PrilavexApplication.Login, this.PrilavexApplication.Password, CurrentRouteID);
			// The button is changed through RunOnUiThread, so this method can be called from a
			// thread other than the UI thread.
			Activity.RunOnUiThread(() => _favoriteButton.IsChecked = true);
		}

		public void RemoveFavorite()
		{
            this.DataService.RemoveFavorite(this.PrilavexApplication.Login, this.PrilavexApplication.Password, CurrentRouteID);
			Activity.RunOnUiThread(() => _favoriteButton.IsChecked = false);

		}

		public void LoadData()
		{
			CurrentRouteDetail = ((BaseActivity)Activity).DataService.GetRouteDetails(CurrentRouteID, false);
			List<Favourite> favorites = ((BaseActivity)Activity).DataService.GetFavourites(((BaseActivity)Activity)
				.PrilavexApplication.Login, ((BaseActivity) Activity).PrilavexApplication.Password, false);
		    if (favorites != null)
		    {
		        // Route IDs are compared as strings with ==, so the match is exact and
		        // case-sensitive.
		        FavoriteFlag = favorites.Exists(x => x.RouteId == CurrentRouteID);
		    }
		}

		public void AfterLoadData()
		{
			// A null detail leaves the title and favourite button hidden and the description
			// unset.
			if (CurrentRouteDetail != null)
			{
				_moreInfo.SetText(Html.FromHtml(CurrentRouteDetail.Content), TextView.BufferType.Normal);
				_favoriteButton.IsChecked = FavoriteFlag;
				_title.Text = CurrentRouteDetail.Title;
				_favoriteButton.Visibility = ViewStates.Visible;
				_title.Visibility = ViewStates.Visible;
			}
		}

		void StartClick(object sender, EventArgs e)
		{
			BaseFragment fragment = new StartRouteFragment();
			// The ID is handed over through a static field before navigating, not through fragment
			// arguments.
			StartRouteFragment.RouteID = CurrentRouteID;
		    ((TabNavigatorActivity)Activity).NavigateTo(fragment, true);
		}
	}
}
