// Stand-in of the Java VM's side of a bound object: the base of the small C# replacements (in Jvm/) of the Java
// classes that bindings name. A Java instance has a handle in JNIEnv's table; its managed peer (the binding's
// object, which holds the Android part such as a ListView or CursorAdapter) shares that handle.
using System;
using Android.Runtime;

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
            if (Peer != null)
                return;
            Peer = peer;
            OnAttached(peer);
        }

        /// <summary>Gives the peer's Android part what the Java constructor gave its Android superclass.</summary>
        protected virtual void OnAttached(Java.Lang.Object peer) { }

        /// <summary>A Java call of a method of another object (or this): a C# override of its peer runs, if any.</summary>
        protected static object Call(object target, string name, string signature, params object[] args)
        {
            if (target == null)
                throw new NullReferenceException("Attempt to invoke " + name + signature + " on a null object reference");
            return JNIEnv.Dispatch(JNIEnv.HandleOf(target), name, signature, args, false);
        }

        protected static T Call<T>(object target, string name, string signature, params object[] args)
        {
            return (T)JNIEnv.Coerce(Call(target, name, signature, args), typeof(T));
        }

        protected T Self<T>(string name, string signature, params object[] args)
        {
            return Call<T>(this, name, signature, args);
        }
    }
}
