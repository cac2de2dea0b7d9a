/*
 * Holds a service method name and an ordered list of path parameters; ToString joins them into the
 * URL suffix that WSDescriptor appends after the method.
 */
using System.Collections.Generic;

namespace Prilavex.Lib.Android
{
	public class WSRequest
	{
        public string Method { get; set; }
		List<string> parameters;

        /// <summary>
        /// The given list is stored, not copied, so AddParam also changes the caller's list, and a
        /// null list makes AddParam and ToString throw.
        /// </summary>
        public WSRequest(string method, List<string> parameters) : this(method){
            this.parameters = parameters;
        }

        public WSRequest(){
            parameters = new List<string>();
        }

        public WSRequest(string method) : this(){
            this.Method = method;
        }

        public void SetParams(List<string> parameters)
        {
            this.parameters = parameters;
        }

        public List<string> GetParams()
        {
            return this.parameters;
        }

        public void AddParam(string value){
            this.parameters.Add(value);
        }

        public string GetParam(int index){
            if(index >= 0 && index < parameters.Count){
                return parameters[index];
            }else{
                return null;
            }
        }
  
		public override string ToString()
		{
			string tor = string.Empty;

            foreach(string param in parameters){
                tor += "/" + param;
            }

			return tor;
		}
	}
}
