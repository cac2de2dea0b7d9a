/*
 * One adjacency pair: a route node id and the id of a node next to it.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class RouteNodesAdjacentSQL
    {
        public RouteNodesAdjacentSQL() { }

        public string RouteNodeId { get; set; }

        public string AdjacentNodeId { get; set; }
    }
}
