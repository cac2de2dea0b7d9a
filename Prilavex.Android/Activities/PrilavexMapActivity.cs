/*
 * The map screen that map fragments embed: holds a SupportMapFragment tagged "map", and passes the
 * back key to BackClick, which the embedding fragment sets.
 */
using System;
using Android.App;
using Android.OS;
using Android.Support.V4.App;

namespace Prilavex.Android.Activities
{
	[Activity(Label = "Prilavex")]
	public class PrilavexMapActivity : FragmentActivity
	{
		public EventHandler BackClick;

		protected override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);
			SetContentView(Resource.Layout.layout_map);
		}

		public override void OnBackPressed()
		{
			if (BackClick != null)
				BackClick(this, EventArgs.Empty);
			else
				base.OnBackPressed();
		}
	}
}
