/*
 * Signs in with a username and password and reports the outcome to the login fragment.
 * DoInBackground fetches the account and, when one is found, synchronizes data for it, storing
 * account and errorCode in fields. OnPostExecute passes both to AfterLogin on the UI thread.
 */
using System;
using Prilavex.Android.Activities;
using Prilavex.Android.Fragments;
using Android.Util;
using Prilavex.Lib.Android;
using Prilavex.Model;

namespace Prilavex.Android.Helpers.Task
{
	public class LoginTask : SuperAsyncTask<object, object, object>
	{
		private readonly DataService dataService;
		private readonly SettingsLoginFragment fragment;
		/// <summary>
		/// Stays 0 unless GetAccount returns null; an exception also leaves it at 0.
		/// </summary>
		private int errorCode;
		private LorsavexAccount account;
		
		public LoginTask (SettingsLoginFragment fragment, DataService dataService):base(fragment)
		{
			this.fragment = fragment;
			this.dataService = dataService;
		}
		
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{	
			try {
				string username = Convert.ToString (native_parms [0]);
				string password = Convert.ToString (native_parms [1]);
	
				account = dataService.GetAccount (username, password);
				// With no account, Synchronize is skipped and the task ends with LOGIN_FAILURE and
				// account still null.
				if (account == null) {
					errorCode = (int)ActivityDialogs.LOGIN_FAILURE;
					return null;
				}
				
				dataService.Synchronize (username, password);				
			} catch (Exception ex) {
				Log.Error("LoginTask", ex.Message);
				Finish = true;
				base.Cancel (true);
			}
			return null;
		}
		
		protected override void OnAfterExecute ()
		{
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			fragment.Activity.RunOnUiThread (() => {						
				fragment.AfterLogin (account, errorCode);																		
			});
		}
	}
}
