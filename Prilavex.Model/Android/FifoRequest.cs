/*
 * SQLite row holding a request's type, body and login credentials, keyed by an auto-incremented
 * integer id.
 */
namespace Prilavex.Model.Android
{
    using System;
    using SQLite;

    public class FifoRequest
    {
        public FifoRequest() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        public string Type { get; set; }

        public string Body { get; set; }

        public string Login { get; set; }

        public string Password { get; set; }
    }
}
