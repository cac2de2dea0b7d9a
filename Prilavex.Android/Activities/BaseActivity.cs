/*
 * Base of the app's screens. Its DataService is opened with the activity and closed with it. It
 * names regions from the region strings, tells whether the phone is online, and builds the alert
 * dialogs that fragments and tasks open by id through ShowDialog.
 */
using Android.App;
using Android.Content;
using Android.Net;
using Android.OS;
using ActionbarSherlock.App;
using Prilavex.Lib.Android;
using Prilavex.Model.Android.Enums;

namespace Prilavex.Android.Activities
{
	/// <summary>Ids of the dialogs of BaseActivity; login and register tasks report their errors by these ids.</summary>
	public enum ActivityDialogs
	{
		NO_ERROR = 0,
		WITHOUT_EMAIL_PASSWORD = 1,
		LOGIN_FAILURE = 2,
		ASKFORLOGOUT_ = 3,
		INVALID_EMAIL = 4,
		ACCOUNT_NOT_CREATED = 5,
		DUPLICATE_USER = 6
	}

	public class BaseActivity : SherlockFragmentActivity
	{
		static readonly int[] regionNames =
		{
			Resource.String.region1, Resource.String.region2, Resource.String.region3, Resource.String.region4,
			Resource.String.region5, Resource.String.region6, Resource.String.region7
		};

		public DataService DataService { get; private set; }

		public PrilavexApplication PrilavexApplication
		{
			get { return (PrilavexApplication)ApplicationContext; }
		}

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			DataService = new AndroidDataService(this);
			DataService.Open();
		}

		protected override void OnDestroy()
		{
			DataService.Close();
			base.OnDestroy();
		}

		public string GetRegionName(RegionEnum region)
		{
			return GetRegionName("region" + (int)region);
		}

		/// <summary>The name of a region given as "regionN"; any other text is returned as it is.</summary>
		public string GetRegionName(string region)
		{
			int number;
			if (region != null && region.StartsWith("region") && int.TryParse(region.Substring(6), out number)
				&& number >= 1 && number <= regionNames.Length)
				return Resources.GetString(regionNames[number - 1]);
			return region;
		}

		public bool IsConnect()
		{
			var manager = (ConnectivityManager)GetSystemService(Context.ConnectivityService);
			NetworkInfo info = manager.ActiveNetworkInfo;
			return info != null && info.IsConnected;
		}

		protected override Dialog OnCreateDialog(int id)
		{
			int message;
			switch ((ActivityDialogs)id)
			{
				case ActivityDialogs.WITHOUT_EMAIL_PASSWORD: message = Resource.String.EmptyWarning; break;
				case ActivityDialogs.LOGIN_FAILURE: message = Resource.String.LoginFailure; break;
				case ActivityDialogs.ASKFORLOGOUT_: message = Resource.String.logoutMessage; break;
				case ActivityDialogs.INVALID_EMAIL: message = Resource.String.InvalidEmail; break;
				case ActivityDialogs.ACCOUNT_NOT_CREATED: message = Resource.String.Error; break;
				case ActivityDialogs.DUPLICATE_USER: message = Resource.String.DuplicateUser; break;
				default: return base.OnCreateDialog(id);
			}
			return new AlertDialog.Builder(this)
				.SetTitle(Resource.String.AlertTitle)
				.SetMessage(message)
				.SetPositiveButton(Resource.String.Ok, (sender, e) => { })
				.Create();
		}
	}
}
