/*
 * Flat counterpart of AdjacentNode that holds the start and end coordinates as four separate
 * doubles, so the record has no nested objects. Parse rebuilds the nested form.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class AdjacentNodeSQL
    {
        public AdjacentNodeSQL() {}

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
        /// Filled from StartPoint and EndPoint by AdjacentNode.Parse. These have no JsonProperty,
        /// so Json.NET uses the property names as keys.
        /// </summary>
        public double LatitudeStart { get; set; } 
        public double LongitudeStart { get; set; }
        public double LatitudeEnd { get; set; }
        public double LongitudeEnd { get; set; }

        /// <summary>
        /// Builds fresh NodeLocation objects for both ends. Their RouteID stays null, and the
        /// AdjacentNodes list stays null, because the flat record holds neither.
        /// </summary>
        public AdjacentNode Parse()
        {
            return new AdjacentNode()
            {
                Distance = this.Distance,
                Latitude = this.Latitude,
                Longitude = this.Longitude,
                NodeID = this.NodeID,
                Title = this.Title,
                StartPoint = new NodeLocation() { Latitude = this.LatitudeStart, Longitude = this.LongitudeStart },
                EndPoint = new NodeLocation() { Latitude = this.LatitudeEnd, Longitude = this.LongitudeEnd },
            };
        }
    }
}
