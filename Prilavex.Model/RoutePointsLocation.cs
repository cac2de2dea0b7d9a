/*
 * Stored location of a route point, with route and route-detail ids, a position id, coordinates
 * and special-point data.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class RoutePointsLocation
    {
        public RoutePointsLocation() { }

        public int RoutePointLocationID { get; set; }      

        public double Latitude { get; set; }
       
        public int RouteDetailId { get; set; }

        public string SpecialPointTitle { get; set; }

        public double Longitude { get; set; }     

        public int IsSpecialPoints { get; set; }     

        public int RouteID { get; set; }        

        public int LocationPositionID { get; set; }     

        /// <summary>
        /// Kept as a string here, while RouteDetailsSpecialPoint holds the same distance as a
        /// double.
        /// </summary>
        public string DistanceToNextNode { get; set; }
    }
}
