/*
 * Fields shared by Route, RouteDetail and RouteDetailSQL: id, title, description, distance,
 * region, pictures, price and appleId, each mapped to a camel-case JSON key. Distance and Price
 * are kept as strings.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public abstract class RouteBase
    {
        protected RouteBase()
        { }

        [JsonProperty("routeId")] 
        public string RouteId { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
            public string Description { get; set; }

        [JsonProperty("distance")]
        public string Distance { get; set; }

        [JsonProperty("region")]
        public string Region { get; set; }

        [JsonProperty("picture")]
        public string Picture { get; set; }

        [JsonProperty("pictureRetina")]
        public string PictureRetina { get; set; }

        [JsonProperty("price")]
        public string Price { get; set; }

        [JsonProperty("appleId")]
        public string AppleId { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Json.NET uses the key "IsBought". RouteDetailSQL hides it with
        /// its own property of the same name.
        /// </summary>
        public bool IsBought { get; set; }
    }
}
