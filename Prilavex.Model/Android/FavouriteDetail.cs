/*
 * Extends a stored Favourite with the Route object it refers to.
 */
namespace Prilavex.Model.Android
{
    public class FavouriteDetail : Favourite
    {
        public FavouriteDetail() { }

        public Route Route { get; set; }
    }
}
