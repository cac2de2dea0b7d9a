// Stand-in of Java.Lang.Throwable (more of it): throwables with a cause.
namespace Java.Lang
{
    public partial class Throwable
    {
        public Throwable(string message, System.Exception cause) : base(message, cause) { }
    }

    public partial class RuntimeException
    {
        public RuntimeException(string message, System.Exception cause) : base(message, cause) { }
    }

    public partial class Exception
    {
        public Exception(string message, System.Exception cause) : base(message, cause) { }
    }
}
