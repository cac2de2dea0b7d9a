/*
 * Parses an account reply: a result field of NOTOK gives null, otherwise the whole text is mapped
 * to LorsavexAccount, and any parse failure also gives null.
 */
using System;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Prilavex.Model;
using Prilavex.Lib.Android.JSONDeserializers;

namespace Prilavex.Lib.Android.Helpers.JSONDeserializers{
	public class LorsavexDeserializer
	{
		public static LorsavexAccount Deserialize(string jsonString){
			try{

				JObject obj = (JObject)JsonConvert.DeserializeObject(jsonString);

				if((string)obj["result"] == "NOTOK"){
					return null;
				}

				return SimpleDeserializer<LorsavexAccount>.DeserializeToObject(jsonString);

			}catch(Exception e){
			}
			return null;
		}

	}
}
