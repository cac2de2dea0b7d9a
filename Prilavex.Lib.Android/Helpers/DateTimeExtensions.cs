/*
 * Converts a DateTime to fractional seconds since the Unix epoch, shifting it to UTC first.
 */
using System;

namespace Prilavex.Lib.Android.Helpers
{
	public static class DateTimeExtensions
	{
		public static double ToUnixTimestamp(DateTime dt)
		{
			DateTime unixBase = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

			return (dt.ToUniversalTime()-unixBase).TotalSeconds;
		}

	}
}
