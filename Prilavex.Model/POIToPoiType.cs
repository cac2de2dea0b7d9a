/*
 * Pairs a point-of-interest id with a type id string.
 */
namespace Prilavex.Model
{
    public class POIToPoiType
    {
        public POIToPoiType() { }

        public string TypeId { get; set; }

        public int PoiID { get; set; }
    }
}
