/*
 * Derives from Java.Lang.Object so that instances can be stored in a View's Tag, along with a row
 * position.
 */
using Java.Lang;
using Object = Java.Lang.Object;

namespace Prilavex.Android.Helpers.ControllsModel
{
	public class ViewHolder : Object
	{
		public ViewHolder() { }

		public int Position { get; set; }
	}
}
