/*
 * Turns a JSON array of node objects into RouteNodes, copying id and title as text and parsing lat
 * and long through LatLngParse. The adjacent member may be either an array of ids or an object
 * whose member values are ids. The array form is tried first, and the object form is used when
 * that cast fails. Any other failure, including a missing field, returns null for the whole array.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;
using Utils = Prilavex.Model.Android.Utils;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class RouteNodesDeserializer
    {
        public static List<RouteNodes> DeserializeRouteNodes(string jsonString)
        {
            try
            {
                List<RouteNodes> parsedItems = new List<RouteNodes>();
                JArray array = (JArray)JsonConvert.DeserializeObject(jsonString);




                foreach (JToken pair in array)
                {

                    RouteNodes tor = new RouteNodes();

                    JObject newObj = (JObject)JsonConvert.DeserializeObject(pair.ToString());

                    tor.RouteNodeId = newObj["id"].ToString();
                    tor.Title = newObj["title"].ToString();
                    tor.Latitude = Utils.Extensions.LatLngParse(newObj["lat"].ToString());
                    tor.Longitude = Utils.Extensions.LatLngParse(newObj["long"].ToString());

                    try{
                        JArray adjArray = (JArray)JsonConvert.DeserializeObject(newObj["adjacent"].ToString());

                        // An empty adjacent array leaves AdjacentNodes unassigned.
                        if(adjArray.Count > 0){ 
                            tor.AdjacentNodes = JsonConvert.DeserializeObject<List<string>>(adjArray.ToString());

                        }
                    }catch(Exception e){

                        // This fallback lies outside the inner try, so an adjacent value that is
                        // neither an array nor an object fails here and reaches the outer catch.
                        JObject adjObj = (JObject)JsonConvert.DeserializeObject(newObj["adjacent"].ToString());
                        List<string> adjacent = new List<string>();
                        foreach (KeyValuePair<string, JToken> adjPair in adjObj)
                        {
                            adjacent.Add(adjPair.Value.ToString());
                        }
                        tor.AdjacentNodes = adjacent;
                    }

                    parsedItems.Add(tor);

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
