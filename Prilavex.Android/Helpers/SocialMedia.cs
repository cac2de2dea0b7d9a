/*
 * Holds a display name and a click callback that takes a SocialMedia.
 */
using System;
using Android.Graphics.Drawables;

namespace Prilavex.Android.Helpers
{
	public class SocialMedia
	{
		public string Name {
			get;
			set;
		}

		public Action<SocialMedia> OnClick {
			get;
			set;
		}

		public SocialMedia ()
		{
		}
	}
}
