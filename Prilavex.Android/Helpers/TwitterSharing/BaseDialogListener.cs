/*
 * Base for Facebook dialog listeners: subclasses handle OnComplete; errors and cancelling are
 * ignored unless overridden.
 */
using Android.OS;
using Com.Facebook.Android;
using Java.Lang;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public abstract class BaseDialogListener : Object, global::Facebook.IDialogListener
	{
		public abstract void OnComplete(Bundle values);

		public virtual void OnFacebookError(FacebookError e)
		{
		}

		public virtual void OnError(DialogError e)
		{
		}

		public virtual void OnCancel()
		{
		}
	}
}
