/*
 * Base for Facebook async request listeners. Each error callback logs the exception message under
 * the "Facebook" tag and can be overridden, while subclasses must implement OnComplete to handle
 * the response string. Object here resolves to Java.Lang.Object.
 */
using Android.Util;
using Com.Facebook.Android;
using Java.Lang;
using Java.Lang.Reflect;
using Java.Net;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public abstract class BaseRequestListener : Object, AsyncFacebookRunner.IRequestListener
	{
		public virtual void OnFacebookError(FacebookError e, Object state)
		{
			Log.Error("Facebook", e.Message);
		}

		public virtual void OnFileNotFoundException(Java.IO.FileNotFoundException e, Object state)
		{
			Log.Error("Facebook", e.Message);
		}

		public virtual void OnIOException(Java.IO.IOException e, Object state)
		{
			Log.Error("Facebook", e.Message);
		}

		public virtual void OnMalformedURLException(MalformedURLException e, Object state)
		{
			Log.Error("Facebook", e.Message);
		}
		
		public abstract void OnComplete(string response, Object state);
	}
}
