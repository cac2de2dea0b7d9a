/*
 * The path between two adjacent route nodes, as numbered points.
 */
using System.Collections.Generic;

namespace Prilavex.Android.ViewModel
{
	public class DirectionSteps
	{
		public string TotalDistance { get; set; }
		public List<DirectionStep> Steps { get; set; }
	}

	public class DirectionStep
	{
		public int Index { get; set; }
		public double StartLatitude { get; set; }
		public double StartLongitude { get; set; }
	}
}
