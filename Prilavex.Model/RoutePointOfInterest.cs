/*
 * Plain record tying a point of interest to a route, with a type name and title, a title, a phone
 * number, coordinates, offer text and a sound fragment.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class RoutePointOfInterest
    {
        public RoutePointOfInterest() { }
        /// <summary>
        /// None of the ids carries a PrimaryKey attribute, so if this is stored with SQLite no
        /// column acts as the key.
        /// </summary>
        public int POIId { get; set; }
        
        public int RoutePointOfInterestID { get; set; }
        
        public int RouteID { get; set; }
        
        public string TypeName { get; set; }
        
        public string TypeTitle { get; set; }
        
        public string Title { get; set; }
        
        public string PhoneNumber { get; set; }
        
        public double Latitue { get; set; }
        
        public double Longitude { get; set; }
        
        public string Offer { get; set; }

        public string OfferDescription { get; set; }

        public string SoundFragment { get; set; }
    }
}
