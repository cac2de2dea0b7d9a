/*
 * Holds one tab's tag, fragment type and creation arguments, plus the fragment instance TabManager
 * puts on screen for it.
 */
using System;
using Android.OS;
using Android.Support.V4.App;

namespace Prilavex.Android.Helpers
{
	public class TabInfo
	{
		public Fragment Fragment { get; set; }

		public string Tag { get; private set; }

		public Type Class { get; private set; }

		public Bundle Args { get; private set; }

		public TabInfo(string tag, Type clss, Bundle args)
		{
			Tag = tag;
			Class = clss;
			Args = args;
		}
	}
}
