/*
 * SQLite row with an auto-increment id, an image path and a boolean status.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class PointOfInterest
    {
        public PointOfInterest() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }
        
        public string ImagePath { get; set; }

        public bool Status { get; set; }
    }
}
