/*
 * SQLite form of a route node, with an auto-increment Id and no adjacency list.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class RouteNodesSQL
    {
        public RouteNodesSQL() { }

        [AutoIncrement, PrimaryKey]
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
        /// Copies Id back along with the other fields, unlike RouteNodes.Parse. The rebuilt
        /// RouteNodes has a null AdjacentNodes list.
        /// </summary>
        public RouteNodes Parse()
        {
            return new RouteNodes()
            {
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                RouteNodeId = this.RouteNodeId,
                Title = this.Title,
                Id = this.Id
            };
        }
    }
}
