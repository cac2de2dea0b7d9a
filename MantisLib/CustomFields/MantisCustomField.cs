namespace MantisLib.CustomFields
{
    public class MantisCustomField
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
