namespace Prilavex.Model
{
    using Newtonsoft.Json;

    /// <summary>
    /// These points represent the route for drawing this path in the google maps
    /// </summary>
    public class RouteDetailsRoute : RouteDetailPoint
    {
        public RouteDetailsRoute()
        { }

        public int Type { get; set; }
    }
}
