// Stand-in of Java.Lang.Throwable and the Java exceptions the app catches or the stand-ins throw;
// as in Mono.Android, a Java throwable is a .NET exception.
namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
        public Throwable(string message, System.Exception cause) : base(message, cause) { }
    }

    public partial class RuntimeException : Throwable
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
        public RuntimeException(string message, System.Exception cause) : base(message, cause) { }
    }

    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    /// <summary>The app imports this namespace; nothing of it is called.</summary>
    public static partial class Modifier { }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Throwable
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public partial class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }
}

namespace Java.Net
{
    public partial class MalformedURLException : Java.IO.IOException
    {
        public MalformedURLException(string message) : base(message) { }
    }
}

namespace Org.Json
{
    /// <summary>The app imports this namespace (Android's org.json); nothing of it is called.</summary>
    public static partial class JsonNamespace { }
}
