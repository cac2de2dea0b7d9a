/*
 * SQLite row describing a point-of-interest type, with a title, an image path and a boolean
 * status.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class PoiType
    {
        public PoiType() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Title { get; set; }

        public string ImagePath { get; set; }

        public bool Status { get; set; }
    }
}
