/*
 * SQLite row for a viewed route, with the route id and the timestamp serialized under the JSON
 * keys "routeId" and "date".
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class HistoryElement
    {
        public HistoryElement() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("routeId")]
        public string RouteId { get; set; }

        [JsonProperty("date")]
        public string Timestamp { get; set; }
    }
}
