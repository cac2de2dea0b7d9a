/*
 * A NodeLocation that also carries a title and a distance to the next node, the distance kept as a
 * string.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class SpecialNodeLocation : NodeLocation
    {
        public SpecialNodeLocation() { }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("distanceToNextNode")]
        public string DistanceToNextnode { get; set; }
    }
}
