/*
 * Describes a map node read from JSON: its id, title, coordinates and distance, plus nested start
 * and end points. Parse converts it to the flat AdjacentNodeSQL shape, and AdjacentNodeSQL.Parse
 * performs the reverse mapping.
 */
namespace Prilavex.Model
{
    using System.Collections.Generic;
    using Newtonsoft.Json;

    public class AdjacentNode
    {
        public AdjacentNode() {}

        [JsonProperty("id")]
        public string NodeID { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("lat")]
        public double Latitude { get; set; }

        [JsonProperty("long")]
        public double Longitude { get; set; }

        [JsonProperty("distance")]
        public string Distance { get; set; }

        /// <summary>
        /// Parse does not copy this list, so it is lost after a trip through AdjacentNodeSQL.
        /// </summary>
        public List<NodeLocation> AdjacentNodes { get; set; }

        public NodeLocation StartPoint { get; set; }

        public NodeLocation EndPoint { get; set; }

        /// <summary>
        /// Flattens StartPoint and EndPoint into four coordinate properties. Both must be non-null,
        /// or reading their Latitude throws NullReferenceException. The RouteID of each point is
        /// dropped.
        /// </summary>
        public AdjacentNodeSQL Parse()
        {
            return new AdjacentNodeSQL()
            {
                Distance = this.Distance,
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                NodeID = this.NodeID,
                Title = this.Title,
                LatitudeStart = this.StartPoint.Latitude,
                LatitudeEnd = this.EndPoint.Latitude,
                LongitudeEnd = this.EndPoint.Longitude,
                LongitudeStart = this.StartPoint.Longitude
            };
        }
    }
}
