/*
 * SQLite row for a saved route that refers to it by its RouteId string, with a date string and an
 * integer Position.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class Favourite
    {
        public Favourite() { }

        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        public string RouteId { get; set; }

        public string Date { get; set; }

        public int Position { get; set; }
    }
}
