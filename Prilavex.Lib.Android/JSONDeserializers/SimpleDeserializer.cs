/*
 * Generic helpers that map JSON text to T with Json.NET. Deserialize and DeserializeToList run the
 * same code: they take a JSON object and map each member value in order, ignoring the names.
 * DeserializeArray does the same for the elements of a JSON array, and DeserializeToObject maps
 * the whole text to a single T. Every method swallows exceptions, so a failure gives null for the
 * list methods and default(T) for the single object, never a partial result.
 */
using System;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Prilavex.Lib.Android.JSONDeserializers
{
    public static class SimpleDeserializer<T>
    {
        public static List<T> Deserialize(string jsonString)
        {           
            try
            {
                List<T> tor = new List<T>();
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonString);

                foreach (KeyValuePair<string, JToken> pair in obj)
                {

                    tor.Add(JsonConvert.DeserializeObject<T>(pair.Value.ToString()));

                }


                return tor;

            }
            catch (Exception e)
            {
                
            }
            return null;
        }

        public static List<T> DeserializeArray(string jsonString)
        {
            try
            {
                List<T> tor = new List<T>();
                JArray array = (JArray)JsonConvert.DeserializeObject(jsonString);

                foreach (JToken c in array)
                {
                    tor.Add(JsonConvert.DeserializeObject<T>(c.ToString()));
                }

                return tor;
            }
            catch (Exception e)
            {

            }
            return null;
        }

        public static List<T> DeserializeToList(string jsonString){
        
            try
            {
                List<T> tor = new List<T>();
                JObject obj = (JObject)JsonConvert.DeserializeObject(jsonString);

                foreach (KeyValuePair<string, JToken> pair in obj)
                {

					tor.Add(JsonConvert.DeserializeObject<T>(pair.Value.ToString()));

                }


                return tor;

            }
            catch (Exception e)
            {
                
            }
            return null;
        }

        public static T DeserializeToObject(string jsonString)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(jsonString);
            }
            catch
            {
            }
            // For a reference type T this is null, so a caller cannot tell a failed parse from a
            // JSON null.
            return default(T);
        }
    }
}
