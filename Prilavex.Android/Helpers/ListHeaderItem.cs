/*
 * Wraps any object with a flag saying whether it is a list header.
 */
using System;

namespace Prilavex.Android.Helpers
{
	public class ListHeaderItem
	{
		public bool isHeader;
		public object Object;
	}
}
