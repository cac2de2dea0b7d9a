// Stand-in of the Java.Util namespace of Mono.Android.
namespace Java.Util
{
    /// <summary>The app imports this namespace; nothing of it is called.</summary>
    public static partial class UtilNamespace { }
}
