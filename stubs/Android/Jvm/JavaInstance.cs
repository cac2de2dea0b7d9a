// Stand-in of the Java VM's side of a bound object: the base of the small C# replacements (in Jvm/) of the Java
// classes that bindings name. A Java instance has a handle in JNIEnv's table; its managed peer (the binding's
// object, which holds the Android part such as a ListView or CursorAdapter) shares that handle.
using System;

namespace Jvm
{
    /// <summary>Names the Java class (or interface) a replacement stands for, e.g. "com/example/Foo".</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }
        public string Name { get; private set; }
    }

    public abstract class JavaInstance
    {
        public IntPtr Handle { get; internal set; }

        /// <summary>The managed peer (the binding's object), once it has taken the handle.</summary>
        public Java.Lang.Object Peer { get; private set; }

        internal void Attach(Java.Lang.Object peer)
        {
            Peer = peer;
            OnAttached(peer);
        }

        /// <summary>Gives the peer's Android part what the Java constructor gave its Android superclass.</summary>
        protected virtual void OnAttached(Java.Lang.Object peer) { }
    }
}
