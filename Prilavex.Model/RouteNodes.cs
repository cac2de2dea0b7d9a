/*
 * Route graph node read from JSON with its id, title, coordinates and the ids of its adjacent
 * nodes. Parse flattens it into a RouteNodesSQL.
 */
namespace Prilavex.Model
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class RouteNodes
    {
        public RouteNodes() { }

        public int Id { get; set; }

        [JsonProperty("id")]
        public string RouteNodeId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("long")]
        public double Longitude { get; set; }

        /// <summary>
        /// Parse copies neither this list nor Id, so the RouteNodesSQL gets neither of them.
        /// </summary>
        [JsonProperty("adjacent")]
        public List<string> AdjacentNodes { get; set; }

        public RouteNodesSQL Parse()
        {
            return new RouteNodesSQL()
            {
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                RouteNodeId = this.RouteNodeId,
                Title = this.Title
            };
        }
    }
}
