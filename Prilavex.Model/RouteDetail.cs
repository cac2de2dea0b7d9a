/*
 * Full route detail read from JSON, with content, a url and lists of pictures. The route points
 * and special points are lists filled by code. Parse produces the flat RouteDetailSQL for storage,
 * and RouteDetailSQL.Parse rebuilds this type from it.
 */
namespace Prilavex.Model
{
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using SQLite;

    public class RouteDetail : RouteBase
    {
        public RouteDetail() { }

        public int Id { get; set; }

        [JsonProperty("content")]
        public string Content { get; set; }

        [JsonProperty("url")]
        public string Url { get; set; }

        /// <summary>
        /// JsonIgnore keeps this list out of JSON. Parse does not carry it, nor SpecialPoints,
        /// Pictures or PicturesRetina, so all four are null after a round trip through
        /// RouteDetailSQL.
        /// </summary>
        [JsonIgnore]
        public List<NodeLocation> RoutePoints { get; set; }

        [JsonIgnore]
        public List<SpecialNodeLocation> SpecialPoints { get; set; }

        [JsonProperty("pictures")]
        public List<string> Pictures { get; set; }
       
        [JsonProperty("picturesRetina")]
        public List<string> PicturesRetina { get; set; }

        /// <summary>
        /// Copies Id, Content, Url and the scalar RouteBase fields. IsBought lands in
        /// RouteDetailSQL's own hiding property, so RouteBase.IsBought on the result stays false.
        /// </summary>
        public RouteDetailSQL Parse()
        { 
            var parsedDetail = new RouteDetailSQL();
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
