using System;

namespace Prilavex.Android.Helpers
{
    public static class MathExtensions
    {
		/// <summary>
		/// Compares a source value with a destination value and returns the lowest one.
		/// </summary>
		/// <returns>the lowest of both values</returns>
		/// <param name="src">the source value we want to compare</param>
		/// <param name="dst">the destination value we want to compare to</param>
        public static double Min(this double src, double? dst)
        {
			if (dst == null)
				return src;
			
            return Math.Min(src, (double)dst);
        }

		/// <summary>
		/// Compares a source value with a destination value and returns the highest one.
		/// </summary>
		/// <returns>the highest of both values</returns>
		/// <param name="src">the source value we want to compare</param>
		/// <param name="dst">the destination value we want to compare to</param>
        public static double Max(this double src, double? dst)
        {
			if (dst == null)
				return src;

            return Math.Max(src, (double)dst);
        }
    }
}
