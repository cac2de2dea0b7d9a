/*
 * Shared fields for POI, POISQL and POIDetail. Offer text, id, title, website, subtitle, phone,
 * images and the sound fragment are read from JSON. The address, the opening hours for each day,
 * the position and the timestamps are marked JsonIgnore, so code must set them after
 * deserializing. Both Parse methods copy every one of these fields by hand.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public abstract class PointOfInterestBase
    {
        /// <summary>
        /// Backing field for SoundFragment. The property adds no logic, so it behaves like an
        /// auto-property.
        /// </summary>
        private string soundFragment;

        protected PointOfInterestBase()
        { }
        
        [JsonProperty("offerTitle")]
        public string offerTitle { get; set; }

        [JsonProperty("offerDescription")]
        public string offerDescription { get; set; }

        [JsonProperty("poiId")]
        public int poiID { get; set; }

        [JsonProperty("title")]
        public string poiTitle { get; set; }

        [JsonProperty("website")]
        public string poiWebsite { get; set; }

        [JsonProperty("subTitle")]
        public string posubTitle { get; set; }

        /// <summary>
        /// Days 1 to 7 each hold one string. Json.NET neither reads nor writes them.
        /// </summary>
        [JsonIgnore]
        public string poiDay1OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay7OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay6OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay5OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay4OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay3OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiDay2OpeningAndClosing { get; set; }

        [JsonIgnore]
        public string poiAddressTown { get; set; }

        [JsonIgnore]
        public string poiAddressPostCode { get; set; }

        [JsonIgnore]
        public string poiAddressStreet { get; set; }

        [JsonIgnore]
        public string poiAddressNumber { get; set; }

        [JsonIgnore]
        public string poiAddressNumberAdditional { get; set; }

        [JsonIgnore]
        public string poiAddressCountry { get; set; }

        [JsonIgnore]
        public string poiAddressCountryName { get; set; }

        [JsonProperty("phoneNumber")]
        public string poiPhoneNumber { get; set; }

        /// <summary>
        /// Ignored by JSON, so a point read from JSON has 0 for both coordinates until code sets
        /// them.
        /// </summary>
        [JsonIgnore]
        public double poiPositionLatitude { get; set; }

        [JsonIgnore]
        public double poiPositionLongitude { get; set; }

        [JsonIgnore]
        public string StartTimestamp { get; set; }

        [JsonIgnore]
        public string EndTimestamp { get; set; }

        [JsonProperty("imageRetina")]
        public string poiRetinaImage { get; set; }

        [JsonProperty("image")]
        public string poiImage { get; set; }

        /// <summary>
        /// Required.Default lets the key be missing or null without causing a deserialization
        /// error.
        /// </summary>
        [JsonProperty("soundFragment", Required = Required.Default)]
        public string SoundFragment
        {
            get { return soundFragment; }
            set { soundFragment = value; }
        }
    }
}
