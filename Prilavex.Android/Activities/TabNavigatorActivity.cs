/*
 * The launcher: a tab host with the five tabs of Constants, each showing its fragment through
 * TabManager in the real tab content. Fragments move on with NavigateTo; the back key goes back
 * through the fragments shown, and leaves the app from the first.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Prilavex.Android.Fragments;
using Prilavex.Android.Helpers;

namespace Prilavex.Android.Activities
{
	[Activity(Label = "Prilavex", MainLauncher = true, Icon = "@drawable/icon")]
	public class TabNavigatorActivity : BaseActivity
	{
		TabHost tabHost;
		TabManager tabManager;

		public int TabHeight
		{
			get { return tabHost.TabWidget.Height; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.layout_tab);

			tabHost = FindViewById<TabHost>(global::Android.Resource.Id.TabHost);
			tabHost.Setup();
			tabManager = new TabManager(this, tabHost, Resource.Id.realtabcontent);

			AddTab(Constants.HOME_TAB, Resource.String.Home, Resource.Drawable.home, typeof(HomeFragment));
			AddTab(Constants.FAVOURITES_TAB, Resource.String.Favourite, Resource.Drawable.favorites, typeof(FavouritesFragment));
			AddTab(Constants.HISTORY_TAB, Resource.String.History, Resource.Drawable.history, typeof(HistoryFragment));
			AddTab(Constants.SHOP_TAB, Resource.String.Shop, Resource.Drawable.shop, typeof(ShopFragment));
			AddTab(Constants.SETTINGS_TAB, Resource.String.Setting, Resource.Drawable.settings, typeof(SettingsFragment));

			// The first tab is shown by TabHost when it is added; otherwise show it here.
			if (tabManager.LastTab == null)
				tabManager.OnTabChanged(Constants.HOME_TAB);
		}

		void AddTab(string tag, int title, int icon, Type fragment)
		{
			View indicator = LayoutInflater.Inflate(Resource.Layout.view_tabIndicator, tabHost.TabWidget, false);
			indicator.FindViewById<TextView>(Resource.Id.tab_text).Text = Resources.GetString(title);
			indicator.FindViewById<ImageView>(Resource.Id.tab_icon).SetImageResource(icon);
			tabManager.AddTab(tabHost.NewTabSpec(tag).SetIndicator(indicator), fragment, null);
		}

		/// <summary>Shows fragment in place of the current one, and lets the back key return when addToBackStack.</summary>
		public void NavigateTo(BaseFragment fragment, bool addToBackStack)
		{
			var ft = SupportFragmentManager.BeginTransaction();
			ft.Replace(Resource.Id.realtabcontent, fragment);
			if (addToBackStack)
				ft.AddToBackStack(fragment.TAG);
			ft.Commit();
		}

		public void HideTab(bool hide)
		{
			tabHost.TabWidget.Visibility = hide ? ViewStates.Gone : ViewStates.Visible;
		}

		public override void OnBackPressed()
		{
			if (SupportFragmentManager.BackStackEntryCount > 1)
				SupportFragmentManager.PopBackStack();
			else
				Finish();
		}
	}
}
