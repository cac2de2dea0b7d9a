/*
 * Plain record of an id and a download date kept as a string.
 */
namespace Prilavex.Model
{
    public class ApplicationStartUp
    {
        public ApplicationStartUp() { }
        
        public int Id { get; set; }

        public string DownloadDate { get; set; }
    }
}
