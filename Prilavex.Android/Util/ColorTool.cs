/*
 * Compares colours channel by channel, as the shop's region map is read by the colour under a touch.
 */
using System;
using Android.Graphics;

namespace Prilavex.Android.Util
{
	public class ColorTool
	{
		/// <summary>True when red, green and blue of both colours differ by no more than tolerance.</summary>
		public bool CloseMatch(Color color, int touchColor, int tolerance)
		{
			var touched = new Color(touchColor);
			return Math.Abs(color.R - touched.R) <= tolerance
				&& Math.Abs(color.G - touched.G) <= tolerance
				&& Math.Abs(color.B - touched.B) <= tolerance;
		}
	}
}
