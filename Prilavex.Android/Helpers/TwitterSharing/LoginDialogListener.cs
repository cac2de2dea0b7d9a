/*
 * Handles the result of the Facebook login dialog. Success is passed to
 * SessionEvents.OnLoginSuccess. Facebook errors, dialog errors and cancellation all raise the
 * single OnDialogError event, and the two error cases log their message first.
 */
using Android.OS;
using Android.Util;
using Com.Facebook.Android;
using Java.Lang;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class LoginDialogListener : Object, Facebook.IDialogListener
	{
		public event FacebookResult OnDialogError = null;
		public delegate void FacebookResult();

		public void OnComplete(Bundle values)
		{
			SessionEvents.OnLoginSuccess();
		}

		public void OnFacebookError(FacebookError error)
		{
			Log.Info("____ ERROR", error.Message);
			if (OnDialogError != null)
				OnDialogError();
		}

		public void OnError(DialogError error)
		{
			Log.Info("____ ERROR", error.Message);
			if (OnDialogError != null)
				OnDialogError();
		}

		/// <summary>
		/// Cancellation raises the same event as an error, but without logging.
		/// </summary>
		public void OnCancel()
		{
			if (OnDialogError != null)
				OnDialogError();
		}
	}
}
