/*
 * Account record stored in SQLite and exchanged as JSON. Its local auto-increment Id is separate
 * from the UserID read under "userId".
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class LorsavexAccount
    {
        public LorsavexAccount() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("userId")]
        public int UserID { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        /// <summary>
        /// Has no JsonProperty, so Json.NET serializes it under the key "Password", not a lowercase
        /// one.
        /// </summary>
        public string Password { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        [JsonProperty("newsletter")]
        public bool Newsletter { get; set; }
    }
}
