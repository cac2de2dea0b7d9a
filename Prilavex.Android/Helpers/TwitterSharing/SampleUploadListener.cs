/*
 * Hears the answer to a Facebook feed post: OnSuccess when it is posted, OnError on any error.
 */
using Com.Facebook.Android;
using Java.Lang;
using Java.Net;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SampleUploadListener : BaseRequestListener
	{
		public delegate void FacebookResult();
		public event FacebookResult OnError;
		public event FacebookResult OnSuccess;

		public override void OnComplete(string response, Object state)
		{
			if (OnSuccess != null)
				OnSuccess();
		}

		public override void OnFacebookError(FacebookError e, Object state)
		{
			base.OnFacebookError(e, state);
			RaiseError();
		}

		public override void OnFileNotFoundException(Java.IO.FileNotFoundException e, Object state)
		{
			base.OnFileNotFoundException(e, state);
			RaiseError();
		}

		public override void OnIOException(Java.IO.IOException e, Object state)
		{
			base.OnIOException(e, state);
			RaiseError();
		}

		public override void OnMalformedURLException(MalformedURLException e, Object state)
		{
			base.OnMalformedURLException(e, state);
			RaiseError();
		}

		void RaiseError()
		{
			if (OnError != null)
				OnError();
		}
	}
}
