/*
 * Mutable 2D point; Size counts the route points it represents, defaulting to one.
 */
namespace Prilavex.Android.Clustering
{
	public class XY
	{
		public XY(double x, double y)
		{
			this.X = x;
			this.Y = y;
			this.Size = 1;
		}
		public double X { get; set; }
		public double Y { get; set; }
		public int Size { get; set; }
	}
}
