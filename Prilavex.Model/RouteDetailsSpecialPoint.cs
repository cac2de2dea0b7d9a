/*
 * Route detail point that adds a title from JSON and a distanceToNextNode held as a double;
 * SpecialNodeLocation keeps the same key as a string.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class RouteDetailsSpecialPoint : RouteDetailPoint
    {
        public RouteDetailsSpecialPoint()
        { }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("distanceToNextNode")]
        public double DistanceToNextNode { get; set; }
    }
}
