/*
 * Links a main node to an adjacent node by integer ids, with a title, single-precision coordinates
 * and a distance, plus the points between them as AdjacentnodesRoutes entries.
 */
namespace Prilavex.Model
{
    using System.Collections.Generic;

    public class Adjacentnodes
    {
        public Adjacentnodes() { }

        public int MainNode { get; set; }

        public int AdjNode { get; set; }

        public string Title { get; set; }

        public float Latitude { get; set; }

        public float Longitude { get; set; }

        public float Distance { get; set; }

        public List<AdjacentnodesRoutes> ArrAdjacentRouteNodes { get; set; }

        public string StartPoint { get; set; }

        public string EndPoint { get; set; }
    }
}
