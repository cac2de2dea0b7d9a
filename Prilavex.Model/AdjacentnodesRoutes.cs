/*
 * One point on the path between adjacent nodes: a location position id and float coordinates, kept
 * in Adjacentnodes.ArrAdjacentRouteNodes.
 */
namespace Prilavex.Model
{
    public class AdjacentnodesRoutes
    {
        public AdjacentnodesRoutes() { } 

        public int LocationPositionId { get; set; }

        public float Latitude { get; set; }

        public float Longitude { get; set; }
    }
}
