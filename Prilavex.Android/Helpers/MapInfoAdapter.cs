/*
 * Supplies Google Maps with a custom marker info window. The constructor inflates the
 * MapInfoWindow layout once into a LinearLayout, and GetInfoWindow reuses that same view for every
 * marker, writing the marker's title into textView1.
 */
using System;
using Android.Gms.Maps;
using Android.App;
using Android.Gms.Maps.Model;
using Android.Views;
using Android.Widget;

namespace Prilavex.Android.Helpers
{
	public class MapInfoAdapter : Java.Lang.Object, GoogleMap.IInfoWindowAdapter
	{
		private LinearLayout layout;
		private Activity context;

		public MapInfoAdapter(Activity activity)
		{
			context = activity;

            layout = new LinearLayout(activity);
            context.LayoutInflater.Inflate(Resource.Layout.MapInfoWindow, layout);        
		}

		public View GetInfoContents (Marker p0)
		{
			return null;
		}

		public View GetInfoWindow (Marker p0)
		{
			// With an empty title both methods return null, so the map falls back to its default
			// info window.
			if (String.IsNullOrEmpty(p0.Title))
				return null;

			if (layout == null)
			{
				context.LayoutInflater.Inflate(Resource.Layout.MapInfoWindow, layout);  
			}

			layout.FindViewById<TextView>(Resource.Id.textView1).Text = p0.Title;

			return layout;
		}
	}
}
