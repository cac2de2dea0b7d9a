/*
 * Shared constants: tab tags, key strings for login fields and a database-initialized flag, and
 * marker sizes that BitmapHelper multiplies by the screen density.
 */
namespace Prilavex.Android.Helpers
{
	public class Constants
	{
		public const string HOME_TAB = "HOME";
		public const string FAVOURITES_TAB = "FAVOURITES";
		public const string HISTORY_TAB = "HISTORY";
		public const string SHOP_TAB = "SHOP";
		public const string SETTINGS_TAB = "SETTINGS";

		public Constants()
		{ }

		/// <summary>
		/// DB_INITIALIZED is a static field, not a const, so its value can be reassigned at
		/// runtime.
		/// </summary>
		public static string DB_INITIALIZED = "db_initialized";

		public const string LOGIN = "login";
		public const string PASSWORD = "password";
		public const string FIRST_NAME = "firstname";
		public const string LAST_NAME = "lastname";

		public const int ROUTE_ICON_HEIGHT = 64;
		public const int ROUTE_ICON_WIDTH = 42;
		/// <summary>
		/// The cluster marker is square, using this size for both sides.
		/// </summary>
		public const int ROUTE_CLUSTER_SIZE = 90;
	}
}
