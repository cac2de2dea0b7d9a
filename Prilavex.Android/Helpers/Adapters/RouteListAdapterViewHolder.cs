/*
 * Holds the views of one route row, so that a reused row can be rebound through its Tag without
 * looking each view up by id again.
 */
using Android.Widget;
using Prilavex.Android.Helpers.ControllsModel;

namespace Prilavex.Android.Helpers.Adapters
{
	public class RouteListAdapterViewHolder : ViewHolder
	{
		public LinearLayout Container { get; set; }

		public TextView Title { get; set; }

		public TextView Description { get; set; }

		public ImageView Image { get; set; }

		public ImageView RemoveImage { get; set; }

		public ImageView Arrow { get; set; }

		public Button RemoveButton { get; set; }
	}
}
