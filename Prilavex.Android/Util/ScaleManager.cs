/*
 * Screen density of the device, by which sizes given in dp are turned into pixels.
 */
using Android.Content;

namespace Prilavex.Android.Util
{
	public static class ScaleManager
	{
		public static float GetDensityScale(Context context)
		{
			return context.Resources.DisplayMetrics.Density;
		}
	}
}
