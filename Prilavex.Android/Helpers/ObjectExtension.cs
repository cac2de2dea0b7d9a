/*
 * Wraps any .NET object in a Java.Lang.Object so it can pass through Java-typed APIs, and unwraps
 * it again. ToNetObject accepts only values made by ToJavaObject.
 */
using System;

namespace Prilavex.Android.Helpers
{
    class JavaHolder : Java.Lang.Object
    {
        public readonly object Instance;

        public JavaHolder(object instance)
        {
            Instance = instance;
        }
    }

    public static class ObjectExtension
    {
        public static TObject ToNetObject<TObject>(this Java.Lang.Object value)
        {
            // Null round-trips: ToJavaObject(null) returns null, and this gives default(TObject),
            // such as 0 for int.
            if (value == null)
                return default(TObject);

            var holder = value as JavaHolder;
            if (holder == null)
                throw new InvalidOperationException("Unable to convert to .NET object. Only Java.Lang.Object created with .ToJavaObject() can be converted.");

            // The cast throws if TObject does not match the wrapped instance's type.
            return ((TObject)holder.Instance);
        }

        public static Java.Lang.Object ToJavaObject<TObject>(this TObject value)
        {
            if (value == null)
                return null;

            return new JavaHolder(value);
        }
    }
}
