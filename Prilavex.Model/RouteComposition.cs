/*
 * A plain data holder that pairs three integer ids with a float latitude and longitude, with no
 * logic of its own.
 */
namespace Prilavex.Model
{
    using SQLite;

    public class RouteComposition
    {
        public RouteComposition() { }

        public int RoutePointsId { get; set; }

        public int ParentJunctionId { get; set; }

        public int JunctionId { get; set; }

        public float Latitude { get; set; }
       
        public float Longitude { get; set; }     
    }
}
