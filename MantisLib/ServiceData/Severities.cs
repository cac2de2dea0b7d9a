using MantisLib.MantisService;


namespace MantisLib.ServiceData
{
    public class Severities
    {
        public ObjectRef Ref { get; set; }

        public static readonly Severities FEATURE = new Severities()
        {
            Ref = new ObjectRef() { id = "10", name = "feature" }
        };

        public static readonly Severities TRIVIAL = new Severities()
        {
            Ref = new ObjectRef() { id = "20", name = "trivial" }
        };

        public static readonly Severities TEXT = new Severities()
        {
            Ref = new ObjectRef() { id = "30", name = "text" }
        };

        public static readonly Severities TWEAK = new Severities()
        {
            Ref = new ObjectRef() { id = "40", name = "tweak" }
        };

        public static readonly Severities MINOR = new Severities()
        {
            Ref = new ObjectRef() { id = "50", name = "minor" }
        };

        public static readonly Severities MAJOR = new Severities()
        {
            Ref = new ObjectRef() { id = "60", name = "major" }
        };


        public static readonly Severities CRASH = new Severities()
        {
            Ref = new ObjectRef() { id = "70", name = "crash" }
        };

        public static readonly Severities BLOCK = new Severities()
        {
            Ref = new ObjectRef() { id = "80", name = "block" }
        };


    }


}
