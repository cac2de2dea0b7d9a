// Stand-in of Java.Lang.Class: the Java class of a peer, named as Xamarin names the Java class of a .NET type
// (lower-cased namespace, a dot, the type name), and Java's Boolean.
using System;
using System.Linq;

namespace Java.Lang
{
    public partial class Object
    {
        public Class Class { get { return new Class(GetType()); } }

        public static implicit operator Object(bool b) { return new Boolean(b); }
    }

    public sealed partial class Boolean : Primitive
    {
        readonly bool value;
        public Boolean(bool value) { this.value = value; }
        protected override IConvertible Value { get { return value; } }
        public override string ToString() { return value ? "true" : "false"; }
        public override bool Equals(object obj) { return obj is Boolean b && b.value == value; }
        public override int GetHashCode() { return value ? 1 : 0; }
    }

    public sealed partial class Class : Object
    {
        readonly Type type;
        internal Class(Type type) { this.type = type; }

        public string Name { get { return JavaName(type); } }
        public string SimpleName { get { return type.Name; } }

        static string Registered(Type t)
        {
            var r = (Android.Runtime.RegisterAttribute)Attribute.GetCustomAttribute(t, typeof(Android.Runtime.RegisterAttribute), false);
            return r == null ? null : r.Name.Replace('/', '.');
        }

        static string JavaName(Type t) { return string.IsNullOrEmpty(t.Namespace) ? t.Name : t.Namespace.ToLowerInvariant() + "." + t.Name; }

        /// <summary>The loaded .NET type with this Java name ([Register]ed or as Xamarin makes it) or full .NET name, or null.</summary>
        public static Type TypeOf(string name)
        {
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); }
                catch (System.Reflection.ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                var t = types.FirstOrDefault(x => x.FullName == name || JavaName(x) == name || Registered(x) == name);
                if (t != null)
                    return t;
            }
            return null;
        }
    }

}
