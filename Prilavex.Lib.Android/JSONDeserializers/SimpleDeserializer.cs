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

                    T item = JsonConvert.DeserializeObject<T>(pair.Value.ToString());
                    tor.Add(item);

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
                    T item = JsonConvert.DeserializeObject<T>(c.ToString());
                    tor.Add(item);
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

					T item = JsonConvert.DeserializeObject<T>(pair.Value.ToString());
                    tor.Add(item);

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
                T item = JsonConvert.DeserializeObject<T>(jsonString);
                return item;
            }
            catch
            {
            }
            return default(T);
        }
    }
}
