/*
 * Flat SQLite form of RouteDetail with an auto-increment Id. Parse copies the scalar fields back
 * into a new RouteDetail whose lists stay null.
 */
namespace Prilavex.Model
{
    using Newtonsoft.Json;
    using SQLite;

    public class RouteDetailSQL : RouteBase
    {
        public RouteDetailSQL() { }

        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// Hides RouteBase.IsBought without the new keyword. Parse reads this property and writes
        /// the base property of the RouteDetail. Code that reaches this object through a RouteBase
        /// reference sees the base value instead.
        /// </summary>
        public bool IsBought { get; set; }

        public RouteDetail Parse()
        { 
            var parsedDetail = new RouteDetail();
            parsedDetail.Id = this.Id;
            parsedDetail.AppleId = this.AppleId;
            parsedDetail.Content = this.Content;
            parsedDetail.Description = this.Description;
            parsedDetail.Distance = this.Distance;
            parsedDetail.Picture = this.Picture;
            parsedDetail.PictureRetina = this.PictureRetina;
            parsedDetail.Price = this.Price;
            parsedDetail.Region = this.Region;
            parsedDetail.RouteId = this.RouteId;
            parsedDetail.Title = this.Title;
            parsedDetail.Url = this.Url;
            parsedDetail.IsBought = this.IsBought;
            return parsedDetail;
        }
    }
}
