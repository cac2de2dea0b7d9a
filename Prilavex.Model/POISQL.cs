/*
 * Storage form of a point of interest for SQLite, with an auto-incremented Id and no array of
 * types. Parse turns it back into a POI and mirrors POI.Parse field for field.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class POISQL : PointOfInterestBase
    {
        public POISQL()
        {
        }

        /// <summary>
        /// SQLite assigns this on insert. Parse does not copy it, so the rebuilt POI has an Id of
        /// 0.
        /// </summary>
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Unlike POI.routeID, this has no JsonIgnore, so it appears in JSON under its property
        /// name.
        /// </summary>
        public string routeID { get; set; }

        /// <summary>
        /// Copies the same fields as POI.Parse, in the other direction. The resulting POI has a
        /// null poiType because this class has none, and Id is not carried across. A field added to
        /// the base class must be added here as well, or it is lost on reading.
        /// </summary>
        public POI Parse()
        {
            POI parsedDetail = new POI();

            parsedDetail.Description = Description;
            parsedDetail.EndTimestamp = this.EndTimestamp;
            parsedDetail.poiAddressCountry = this.poiAddressCountry;
            parsedDetail.poiAddressCountryName = this.poiAddressCountryName;
            parsedDetail.poiAddressNumber = this.poiAddressNumber;
            parsedDetail.poiAddressNumberAdditional = this.poiAddressNumberAdditional;
            parsedDetail.poiAddressPostCode = this.poiAddressPostCode;
            parsedDetail.poiAddressStreet = this.poiAddressStreet;
            parsedDetail.poiAddressTown = this.poiAddressTown;
            parsedDetail.poiDay1OpeningAndClosing = this.poiDay1OpeningAndClosing;
            parsedDetail.poiDay2OpeningAndClosing = this.poiDay2OpeningAndClosing;
            parsedDetail.poiDay3OpeningAndClosing = this.poiDay3OpeningAndClosing;
            parsedDetail.poiDay4OpeningAndClosing = this.poiDay4OpeningAndClosing;
            parsedDetail.poiDay5OpeningAndClosing = this.poiDay5OpeningAndClosing;
            parsedDetail.poiDay6OpeningAndClosing = this.poiDay6OpeningAndClosing;
            parsedDetail.poiDay7OpeningAndClosing = this.poiDay7OpeningAndClosing;
            parsedDetail.poiID = this.poiID;
            parsedDetail.poiImage = this.poiImage;
            parsedDetail.poiPhoneNumber = this.poiPhoneNumber;
            parsedDetail.poiPositionLatitude = this.poiPositionLatitude;
            parsedDetail.poiPositionLongitude = this.poiPositionLongitude;
            parsedDetail.poiRetinaImage = this.poiRetinaImage;
            parsedDetail.poiTitle = this.poiTitle;
            parsedDetail.poiWebsite = this.poiWebsite;
            parsedDetail.posubTitle = this.posubTitle;
            parsedDetail.routeID = this.routeID;
            parsedDetail.StartTimestamp = this.StartTimestamp;
            parsedDetail.SoundFragment = this.SoundFragment;
            parsedDetail.offerTitle = this.offerTitle;
            parsedDetail.offerDescription = this.offerDescription;
            return parsedDetail;
        }
    }
}
