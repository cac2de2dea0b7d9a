namespace Prilavex.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// An abstract class for all additional points of the routedetails
    /// </summary>
    public abstract class RouteDetailPoint
    {
        protected RouteDetailPoint()
        { }

        public int Id { get; set; }

        public int RouteDetailId { get; set; }

        public string Key { get; set; }

        /// <summary>
        /// Latitude
        /// </summary>
        [JsonProperty("lat")]
        public string Lat { get; set; }

        /// <summary>
        /// Longitude
        /// </summary>
        [JsonProperty("long")]
        public string Long { get; set; }
    }
}
