/*
 * Holds a JSON reply to an account request, mapping the "result", "userid" and "error" keys onto
 * properties for Newtonsoft.Json.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class AccountResponse
    {
        public AccountResponse() { }

        [JsonProperty("result")]
        public string Result { get; set; }

        [JsonProperty("userid")]
        public int UserId { get; set; }
        
        [JsonProperty("error")]
        public string Error { get; set; }
    }
}
