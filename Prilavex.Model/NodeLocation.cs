/*
 * A latitude and longitude pair read from the JSON keys "lat" and "long", optionally tagged with a
 * route id.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class NodeLocation
    {
        public NodeLocation() { }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("long")]
        public double Longitude { get; set; }

        public string RouteID { get; set; }
    }
}
