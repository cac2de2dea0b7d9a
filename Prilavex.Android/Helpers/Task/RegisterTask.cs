/*
 * Creates an account, signs in with it and synchronizes data, then reports the result to the
 * registration fragment. DoInBackground stops at the first failing step and records which one in
 * errorCode. OnPostExecute passes the account and errorCode to AfterRegister.
 */
using System;
using Prilavex.Android.Activities;
using Prilavex.Android.Fragments;
using Prilavex.Lib.Android;
using Prilavex.Model;
using Android.Util;

namespace Prilavex.Android.Helpers.Task
{
	public class RegisterTask : SuperAsyncTask<object, object, object>
	{
		private readonly DataService dataService;
		private readonly RegisterFragment fragment;
		/// <summary>
		/// 0 when every step succeeds; otherwise the code for the step that failed.
		/// </summary>
		private int errorCode;
		private LorsavexAccount account;
		
		public RegisterTask (RegisterFragment fragment, DataService dataService):base(fragment)
		{
			this.fragment = fragment;
			this.dataService = dataService;
		}
		
		protected override Java.Lang.Object DoInBackground (params Java.Lang.Object[] native_parms)
		{	
			try {
				string firstName = Convert.ToString(native_parms [0]);
				string lastName = Convert.ToString(native_parms [1]);
				string email = Convert.ToString(native_parms [2]);
				string pass = Convert.ToString(native_parms [3]);
				// The fifth parameter is read through its string form, so text such as "True" or
				// "false" works. Any other text throws and ends as ACCOUNT_NOT_CREATED.
				bool newsAllowed = Convert.ToBoolean(Convert.ToString(native_parms [4]));
				AccountResponse accountResponse = dataService.CreateAccount (email, pass, newsAllowed, lastName, firstName);

				if (accountResponse == null) {
					errorCode = (int)ActivityDialogs.ACCOUNT_NOT_CREATED; // ERROR CREATING ACCOUNT (NULL)
					return null;
				}
				
				if (!string.IsNullOrEmpty (accountResponse.Error)) {
					if (accountResponse.Error == "USEREXISTS") {
						errorCode = (int)ActivityDialogs.DUPLICATE_USER; // USER ALREADY EXISTS
						return null;
					}
					// ERROR CREATING ACCOUNT
					errorCode = (int)ActivityDialogs.ACCOUNT_NOT_CREATED;
					return null;
				}
				
				// Signing in right after creation fetches the new account; a null result is
				// reported as LOGIN_FAILURE.
				account = dataService.GetAccount (email, pass);
				if (account == null) {
					errorCode = (int)ActivityDialogs.LOGIN_FAILURE;
					return null;
				}
				
				dataService.Synchronize (email, pass);				
			} catch (Exception ex) {
				Log.Error("RegisterTask", ex.Message);
				// An exception thrown after GetAccount has returned leaves account set while
				// errorCode becomes ACCOUNT_NOT_CREATED.
				errorCode = (int)ActivityDialogs.ACCOUNT_NOT_CREATED; // ERROR CREATING ACCOUNT
			}
			return null;
		}
		
		protected override void OnAfterExecute ()
		{
		}

		protected override void OnPostExecute (Java.Lang.Object result)
		{
			base.OnPostExecute (result);
			((RegisterFragment)TaskFragment).AfterRegister (account, errorCode);
		}
	}
}
