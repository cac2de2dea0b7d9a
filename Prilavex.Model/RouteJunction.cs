/*
 * Junction in a route graph with a parent node, its own node, coordinates and a ChildNodes string.
 * Integer fields hold sketched, intercepted, visited and backward-visited state, plus a visit
 * count.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class RouteJunction
    {
        public RouteJunction()
        {
        }

        public int ParentNode { get; set; }

        public int Node { get; set; }

        public double Latitude { get; set; }

        public double Longtitude { get; set; }

        public string ChildNodes { get; set; }

        public int IsSketched { get; set; }

        public int IsIntercepted { get; set; }

        public int IsVisited { get; set; }

        public int IsVisitedBackward { get; set; }

        public int VisitCount { get; set; }
    }
}
