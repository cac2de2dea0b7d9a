/*
 * Record of one route point: its id, an adjacent node id and double-precision coordinates.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class RoutePoints
    {
        public RoutePoints() { }

        public int RoutePointsId { get; set; }

        public int AdjacentNodeId { get; set; }

        public double Latitude { get; set; }
       
        public double Longitude { get; set; }     
    }
}
