// Stand-in of Android.Runtime.JavaObject: wraps a .NET value that is handed to Java as an object.
namespace Android.Runtime
{
    public partial class JavaObject : Java.Lang.Object
    {
        public JavaObject(object instance) { Instance = instance; }
        public object Instance { get; private set; }
        public override string ToString() { return Instance == null ? null : Instance.ToString(); }
    }
}
