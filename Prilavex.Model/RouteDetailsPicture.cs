/*
 * Links a picture url to a route detail by a string id, with a one-byte Type value.
 */
namespace Prilavex.Model
{
    using System;
    using Newtonsoft.Json;

    public class RouteDetailsPicture
    {
        public RouteDetailsPicture() { }

        public string RouteDetailId { get; set; }

        public string Url { get; set; }

        public byte Type { get; set; }
    }
}
