/*
 * Route summary stored in SQLite. It adds to RouteBase an auto-increment id, an album, start
 * coordinates read from "startLat" and "startLng", and the integer values Standard and Local.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class Route : RouteBase
    {
        public Route()
        {

        }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Album { get; set; }

        [JsonProperty("startLat")]
        public double StartLat { get; set; }

        [JsonProperty("startLng")]
        public double StartLon { get; set; }

        public int Standard { get; set; }

        public int Local { get; set; }
    }
}
