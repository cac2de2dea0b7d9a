namespace MantisLib
{
    public class MantisTag
    {
        public MantisTag(string xId, string xName)
        {
            Id = xId;
            Name = xName;
        }

        public string Id { get; set; }
        public string Name { get; set; }
    }
}
