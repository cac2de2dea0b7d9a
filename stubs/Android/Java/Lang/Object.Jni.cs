// Stand-in of Mono.Android's Java.Lang.Object, JNI side: a peer of a class bound to Java (a binding's class)
// gets its handle from JNIEnv when its Java instance is made, and is then joined to that instance.
using System;

namespace Java.Lang
{
    public partial class Object
    {
        /// <summary>True for peers of bound classes: their handle comes from JNIEnv.NewObject/CreateInstance.</summary>
        bool BoundToJava { get { return ThresholdClass != IntPtr.Zero; } }

        void AttachJavaInstance(IntPtr value)
        {
            var instance = value == IntPtr.Zero ? null : Android.Runtime.JNIEnv.InstanceOf(value);
            if (instance != null)
                instance.Attach(this);
        }

        internal static object HandleLock { get { return peers; } }

        internal static IntPtr NewHandle()
        {
            lock (peers)
                return new IntPtr(++nextHandle);
        }

        /// <summary>Drops a local reference made for one call (strings, arrays).</summary>
        internal static void Forget(IntPtr value)
        {
            lock (peers)
            {
                Object o;
                if (peers.TryGetValue(value, out o))
                {
                    peers.Remove(value);
                    o.handle = IntPtr.Zero;
                }
            }
        }
    }

    public interface ICharSequence : Android.Runtime.IJavaObject
    {
    }

    public partial class String : ICharSequence
    {
    }
}
