/*
 * Builds a RouteDetail from a JSON object. The object is mapped directly, then its route and
 * specialPoints members are rebuilt by hand into NodeLocation and SpecialNodeLocation lists,
 * replacing whatever the direct mapping set. For each child, the text through the first colon is
 * dropped so that a property's value is read on its own. A missing member or a bad entry gives
 * null.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class RouteDetailsDeserializer
    {
        public static RouteDetail Deserialize(string jsonString)
        {           
            try
            {
                JObject pObject = (JObject)JsonConvert.DeserializeObject(jsonString);
                RouteDetail tor = JsonConvert.DeserializeObject<RouteDetail>(jsonString);

                List<NodeLocation> nodes = new List<NodeLocation>();
                JToken pj3 = pObject["route"];
                foreach(JToken c in pj3)
                {
                    string pVal3 = c.ToString();
                    
                    // With no colon, IndexOf gives -1 and Remove(0, 0) keeps the whole text.
                    int index = pVal3.IndexOf(":");
                    pVal3 = pVal3.Remove(0, index + 1);

                    nodes.Add(JsonConvert.DeserializeObject<NodeLocation>(pVal3));
                }


                List<SpecialNodeLocation> specialNodes = new List<SpecialNodeLocation>();
                JToken pj4 = pObject["specialPoints"];
                foreach(JToken c in pj4)
                {
                    string pVal3 = c.ToString();

                    int index = pVal3.IndexOf(":");
                    pVal3 = pVal3.Remove(0, index + 1);

                    specialNodes.Add(JsonConvert.DeserializeObject<SpecialNodeLocation>(pVal3));
                }

                tor.SpecialPoints = specialNodes;
                tor.RoutePoints = nodes;

                return tor;
            }
            catch (Exception e)
            {
                
            }
            return null;
        }
    }
}
