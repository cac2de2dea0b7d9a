/*
 * SQLite row for a saved point of interest that refers to it by the integer PoiID, with a date
 * string and an integer position.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class POIFavourite
    {
        public POIFavourite() { }

        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        public int PoiID { get; set; }

        public string Date { get; set; }

        public int Position { get; set; }
    }
}
