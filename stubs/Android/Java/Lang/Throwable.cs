// Stand-in of Java.Lang.Throwable and the Java exceptions that the stand-in's Java classes and JNI throw.
namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        public Throwable() { }
        public Throwable(string message) : base(message) { }
    }

    public partial class Exception : Throwable
    {
        public Exception() { }
        public Exception(string message) : base(message) { }
    }

    public partial class RuntimeException : Exception
    {
        public RuntimeException() { }
        public RuntimeException(string message) : base(message) { }
    }

    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException(string message) : base(message) { }
    }

    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException(string message) : base(message) { }
    }

    public partial class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException(string message) : base(message) { }
    }

    public partial class Error : Throwable
    {
        public Error(string message) : base(message) { }
    }

    public partial class NoClassDefFoundError : Error
    {
        public NoClassDefFoundError(string message) : base(message) { }
    }

    public partial class NoSuchMethodError : Error
    {
        public NoSuchMethodError(string message) : base(message) { }
    }

    public partial class NoSuchFieldError : Error
    {
        public NoSuchFieldError(string message) : base(message) { }
    }

    public partial class AbstractMethodError : Error
    {
        public AbstractMethodError(string message) : base(message) { }
    }
}

namespace Java.Lang.Reflect
{
    /// <summary>The app imports this namespace; nothing of it is called.</summary>
    public static partial class Modifier { }
}

namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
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
