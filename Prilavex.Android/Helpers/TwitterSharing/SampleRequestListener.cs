/*
 * Handles a finished Facebook request. It logs the raw response, parses it with System.Json, reads
 * the name field, and posts an empty action to the UI thread through the stored activity.
 */
using System;
using Android.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Facebook.Android;
using Prilavex.Android.Helpers.TwitterSharing;
using Java.Lang;
using Org.Json;

namespace Prilavex.Android.Helpers.TwitterSharing
{
	public class SampleRequestListener : BaseRequestListener
	{
		private View _parent;
		private Activity _activity;

		public SampleRequestListener(View parent, Activity activity)
		{
			_parent = parent;
			_activity = activity;
		}

		public override void OnComplete(string response, Java.Lang.Object state)
		{
			try
			{
				Log.Debug("Facebook", "Response: " + response);
				// The response must be a JSON object containing name, or the parse, the cast or the
				// indexer throws; the second catch below takes that.
				System.Json.JsonObject json = (System.Json.JsonObject)System.Json.JsonValue.Parse(response);
				var name = (string)json["name"];

				_activity.RunOnUiThread(() =>
											{
											});
			}
			catch (FacebookError e)
			{
				Log.Warn("Facebook", "Facebook Error: " + e.Message);
			}
			catch (System.Exception e)
			{
				Log.Warn("Facebook", "JSON Error in response: " + e.Message);
			}
		}
	}
}
