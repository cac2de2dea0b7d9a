/*
 * A point of interest as received from JSON, extending PointOfInterestBase with an id, a
 * description, an array of type ids and a route id kept out of JSON. Parse copies its fields into
 * a new POISQL for storage, and POISQL.Parse copies them back, so the two make a round trip.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class POI : PointOfInterestBase
    {
        public POI()
        {
        }
        
        /// <summary>
        /// Parse does not copy this, so the new POISQL keeps its default Id of 0.
        /// </summary>
        public int Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Parse does not copy this, so a POI rebuilt from POISQL has a null poiType.
        /// </summary>
        [JsonProperty("typeId")]
        public string[] poiType { get; set; }

        /// <summary>
        /// JsonIgnore keeps this out of JSON, so code must set it. Parse carries it to
        /// POISQL.routeID.
        /// </summary>
        [JsonIgnore]
        public string routeID { get; set; }

        /// <summary>
        /// Copies the inherited fields one by one, plus Description and routeID. A field added to
        /// PointOfInterestBase must also be added here and in POISQL.Parse, or it is lost when the
        /// POI is stored and read back.
        /// </summary>
        public POISQL Parse()
        {
            POISQL parsedPoi = new POISQL();
            
            parsedPoi.Description = Description;
            parsedPoi.EndTimestamp = this.EndTimestamp;
            parsedPoi.poiAddressCountry = this.poiAddressCountry;
            parsedPoi.poiAddressCountryName = this.poiAddressCountryName;
            parsedPoi.poiAddressNumber = this.poiAddressNumber;
            parsedPoi.poiAddressNumberAdditional = this.poiAddressNumberAdditional;
            parsedPoi.poiAddressPostCode = this.poiAddressPostCode;
            parsedPoi.poiAddressStreet = this.poiAddressStreet;
            parsedPoi.poiAddressTown = this.poiAddressTown;
            parsedPoi.poiDay1OpeningAndClosing = this.poiDay1OpeningAndClosing;
            parsedPoi.poiDay2OpeningAndClosing = this.poiDay2OpeningAndClosing;
            parsedPoi.poiDay3OpeningAndClosing = this.poiDay3OpeningAndClosing;
            parsedPoi.poiDay4OpeningAndClosing = this.poiDay4OpeningAndClosing;
            parsedPoi.poiDay5OpeningAndClosing = this.poiDay5OpeningAndClosing;
            parsedPoi.poiDay6OpeningAndClosing = this.poiDay6OpeningAndClosing;
            parsedPoi.poiDay7OpeningAndClosing = this.poiDay7OpeningAndClosing;
            parsedPoi.poiID = this.poiID;
            parsedPoi.poiImage = this.poiImage;
            parsedPoi.poiPhoneNumber = this.poiPhoneNumber;
            parsedPoi.poiPositionLatitude = this.poiPositionLatitude;
            parsedPoi.poiPositionLongitude = this.poiPositionLongitude;
            parsedPoi.poiRetinaImage = this.poiRetinaImage;
            parsedPoi.poiTitle = this.poiTitle;
            parsedPoi.poiWebsite = this.poiWebsite;
            parsedPoi.posubTitle = this.posubTitle;
            parsedPoi.routeID = this.routeID;
            parsedPoi.StartTimestamp = this.StartTimestamp;
            parsedPoi.SoundFragment = this.SoundFragment;
            parsedPoi.offerDescription = this.offerDescription;
            parsedPoi.offerTitle = this.offerTitle;
            return parsedPoi;
        }
    }
}
