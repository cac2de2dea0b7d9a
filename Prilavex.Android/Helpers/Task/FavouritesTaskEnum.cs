namespace Prilavex.Android.Helpers.Task
{
	/// <summary>Which favourites list a favourites task loads or changes.</summary>
	public enum FavouritesTaskEnum
	{
		ROUTES,
		POIS
	}
}
