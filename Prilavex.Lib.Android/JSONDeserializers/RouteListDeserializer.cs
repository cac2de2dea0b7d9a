/*
 * Maps each member value of a JSON object to a Route, keeping member order and ignoring member
 * names. Input that is not an object, or any entry that fails to map, gives null instead of a
 * partial list.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class RouteListDeserializer
    {
        public static List<Route> Deserialize(string jsonString)
        {
            try
            {
                List<Route> parsedItems = new List<Route>();
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonString);

                foreach (KeyValuePair<string, JToken> pair in obj)
                {

                    parsedItems.Add(JsonConvert.DeserializeObject<Route>(pair.Value.ToString()));

                }


                return parsedItems;

            }
            catch (Exception e)
            {

            }
            return null;
        }
    }
}
