/*
 * Point-of-interest detail whose typeId is a single string, not an array as in POI.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class POIDetail : PointOfInterestBase
    {
        public POIDetail()
        {
        }

        public int Id { get; set; }

        /// <summary>
        /// new hides the base property. Code using a PointOfInterestBase reference reads the base
        /// value, not this one.
        /// </summary>
        [JsonProperty("offerDescription")]
        public new string offerDescription { get; set; }

        [JsonProperty("offerTitle")]
        public new string offerTitle { get; set; }

        [JsonProperty("typeId")]
        public string poiType { get; set; }
    }
}
