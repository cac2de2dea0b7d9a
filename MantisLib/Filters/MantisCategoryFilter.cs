namespace MantisLib.Filters
{
    public class MantisCategoryFilter
    {
        public bool HasIssuesBeenLoaded { get; set; }
    }
}
