/*
 * Groups string constants naming a Routes table and its id, text, price, picture and
 * start-coordinate columns, so callers refer to them by symbol; being const, their values are
 * compiled into each calling assembly.
 */
namespace Prilavex.Lib.Android
{
    public class Constants
    {
		public const string TABLE_ROUTES = "Routes";
		public const string COLUMN_ID = "id";
		public const string COLUMN_TITLE = "title";
		public const string COLUMN_DESCRIPTION = "description";
		public const string COLUMN_DISTANCE = "distance";
		public const string COLUMN_REGION = "region";
		public const string COLUMN_PICTURE = "picture";
		public const string COLUMN_PICTURE_RETINA = "pictureRetina";
		public const string COLUMN_ALBUM = "album";

		public const string COLUMN_PRICE = "price";
		public const string COLUMN_APPLE_ID = "appleId";

		public const string COLUMN_START_LAT = "startLat";
		public const string COLUMN_START_LNG = "startLng";
	}
}
