// Stand-in of Mono.Android's Java.Lang.Object: every Java peer of the stand-in phone.
// A peer gets a handle from a table on first use, so bindings can pass it through JNI.
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Java.Lang
{
    public partial class Object : IDisposable, IJavaObject
    {
        static readonly Dictionary<IntPtr, Object> peers = new Dictionary<IntPtr, Object>();
        static long nextHandle = 0x1000;
        IntPtr handle;

        public Object() { }

        public Object(IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle != IntPtr.Zero)
                SetHandle(handle, transfer);
        }

        public IntPtr Handle
        {
            get
            {
                lock (peers)
                {
                    if (handle == IntPtr.Zero && !BoundToJava)
                    {
                        handle = new IntPtr(++nextHandle);
                        peers[handle] = this;
                    }
                    return handle;
                }
            }
        }

        protected void SetHandle(IntPtr value, JniHandleOwnership transfer)
        {
            lock (peers)
            {
                handle = value;
                if (value != IntPtr.Zero)
                    peers[value] = this;
            }
            AttachJavaInstance(value);
        }

        protected virtual IntPtr ThresholdClass { get { return IntPtr.Zero; } }
        protected virtual Type ThresholdType { get { return GetType(); } }

        public static Object PeerOf(IntPtr handle)
        {
            lock (peers)
            {
                Object o;
                return peers.TryGetValue(handle, out o) ? o : null;
            }
        }

        public static T GetObject<T>(IntPtr handle, JniHandleOwnership transfer) where T : class
        {
            if (handle == IntPtr.Zero)
                return null;
            return PeerOf(handle) as T;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing) { }

        public static implicit operator Object(string s) { return s == null ? null : new Java.Lang.String(s); }
        public static implicit operator Object(int i) { return new Integer(i); }
    }

    public partial class String : Object
    {
        readonly string value;
        public String(string value) { this.value = value; }
        public override string ToString() { return value; }
        public override bool Equals(object obj) { return obj is String s && s.value == value || obj is string t && t == value; }
        public override int GetHashCode() { return value == null ? 0 : value.GetHashCode(); }
    }

    public partial class Integer : Primitive
    {
        readonly int value;
        public Integer(int value) { this.value = value; }
        protected override IConvertible Value { get { return value; } }
        public int IntValue() { return value; }
        public override string ToString() { return value.ToString(); }
        public override bool Equals(object obj) { return obj is Integer i && i.value == value; }
        public override int GetHashCode() { return value; }
    }
}
