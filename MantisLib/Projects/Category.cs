namespace MantisLib.Projects
{
    public class Category
    {
        public string Name { get; set; }
    }
}
