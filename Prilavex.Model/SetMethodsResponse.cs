/*
 * JSON reply to a set request. The "result" key goes to Status, alongside counts of saved and
 * skipped items.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;

    public class SetMethodsResponse
    {
        public SetMethodsResponse() { }

        [JsonProperty("result")]
        public string Status { get; set; }

        [JsonProperty("skipped")]
        public int Skipped { get; set; }

        [JsonProperty("saved")]
        public int Saved { get; set; }
    }
}
