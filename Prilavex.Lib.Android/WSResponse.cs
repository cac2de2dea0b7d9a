/*
 * Carries the raw JSON text of a service reply; a null body throws at construction, while an empty
 * string is accepted.
 */
using System;

namespace Prilavex.Lib.Android
{
	public class WSResponse
	{

        public WSResponse(string method, string data)
        {
            if (data == null)
            {
                throw new Exception("Response is empty");
            }

            JsonString = data;
            this.methodName = method;
        }

        string methodName;

        public string JsonString { get;private set; }

    
	}
}
