// Stand-in of Android.Runtime.JNIEnv (Mono.Android): the JNI calls of bindings, run on the C# replacements in Jvm/.
using System;
using System.Collections.Generic;
using Jvm;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        static readonly Dictionary<IntPtr, JavaInstance> instances = new Dictionary<IntPtr, JavaInstance>();

        internal static JavaInstance InstanceOf(IntPtr handle)
        {
            lock (Java.Lang.Object.HandleLock)
            {
                JavaInstance j;
                return instances.TryGetValue(handle, out j) ? j : null;
            }
        }
    }
}
