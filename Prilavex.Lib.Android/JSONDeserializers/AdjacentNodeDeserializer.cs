/*
 * Turns a JSON array into AdjacentNode objects. Each element is mapped directly, then its route
 * member is walked, and each child is read as a NodeLocation after the text up to its first colon
 * is cut off. The last two route entries become the start and end points and are removed, so the
 * stored list holds only the nodes between them. Any failure, including input that is not an
 * array, gives null rather than a partial list.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Net;
using Android.Media;
using Android.Util;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class AdjacentNodeDeserializer
    {
        public static List<AdjacentNode> Deserialize(string jsonString)
        {
            try
            {
                List<AdjacentNode> parsedItems = new List<AdjacentNode>();
                JArray array = (JArray)JsonConvert.DeserializeObject(jsonString);

                foreach (JToken c in array)
                {
                    AdjacentNode tor = JsonConvert.DeserializeObject<AdjacentNode>(c.ToString());
                    JObject pObject = (JObject)JsonConvert.DeserializeObject(c.ToString());
                    List<NodeLocation> nodes = new List<NodeLocation>();
                    JToken pj3 = pObject["route"];
                    foreach (JToken pjc3 in pj3)
                    {
                        string pVal3 = pjc3.ToString();

                        // A property child prints as "key": {...}, so dropping through the first
                        // colon leaves only the value; with no colon, IndexOf gives -1 and
                        // Remove(0, 0) keeps the whole text.
                        int index = pVal3.IndexOf(":");
                        pVal3 = pVal3.Remove(0, index + 1);

                        nodes.Add(JsonConvert.DeserializeObject<NodeLocation>(pVal3));
                    }

                    // At least two route entries are needed; with fewer the index is negative, and
                    // the caught exception makes the whole call return null.
                    NodeLocation start = nodes[nodes.Count - 2];
                    NodeLocation end = nodes[nodes.Count - 1];

                    tor.StartPoint = new NodeLocation { Latitude = start.Latitude, Longitude = start.Longitude };
                    tor.EndPoint = new NodeLocation { Latitude = end.Latitude, Longitude = end.Longitude };

                    nodes.RemoveRange(nodes.Count - 2, 2);
                    tor.AdjacentNodes = nodes;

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
