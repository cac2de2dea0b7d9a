/*
 * Extends a stored POIFavourite with the POI object it refers to.
 */
namespace Prilavex.Model.Android
{
    public class FavouritePoiDetail : POIFavourite
    {
        public FavouritePoiDetail() { }

        public POI POI { get; set; }
    }
}
