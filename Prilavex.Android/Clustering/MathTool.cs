/*
 * Computes the Euclidean distance between two XY points as the square root of their summed squared
 * differences, plus a two-value minimum.
 */
using System;

namespace Prilavex.Android.Clustering
{
	public class MathTool
	{
		private const double exp = 2; 
		public MathTool()
		{
		}

		public static double Distance(XY a, XY b)
		{
			return Math.Pow(Math.Pow(Math.Abs(a.X - b.X), exp) + Math.Pow(Math.Abs(a.Y - b.Y), exp), 0.5);
		}

		public static double Min(double a, double b)
		{
			return (a <= b) ? a : b;
		}


	}
}
