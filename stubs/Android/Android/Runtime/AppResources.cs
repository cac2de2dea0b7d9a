// Setting of the stand-in phone: the app's Resource class (Resource.Designer.cs) and its res folder, which the
// layout inflater and the resources read. The device runner or a test registers them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Runtime
{
    public static class AppResources
    {
        public const string AndroidNamespace = "http://schemas.android.com/apk/res/android";

        static Dictionary<string, string> strings;

        public static Type ResourceClass { get; private set; }
        public static string Directory { get; private set; }

        public static void Register(Type resourceClass, string directory)
        {
            ResourceClass = resourceClass;
            Directory = directory;
            strings = null;
        }

        /// <summary>The name of the field of Resource.(type) that has this value, or null.</summary>
        public static string NameOf(string type, int id)
        {
            var t = Nested(type);
            if (t == null)
                return null;
            foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                if (f.FieldType == typeof(int) && (int)f.GetValue(null) == id)
                    return f.Name;
            return null;
        }

        /// <summary>The value of Resource.(type).(name), or 0.</summary>
        public static int IdOf(string type, string name)
        {
            var t = Nested(type);
            var f = t == null ? null : t.GetField(name, BindingFlags.Public | BindingFlags.Static);
            return f != null && f.FieldType == typeof(int) ? (int)f.GetValue(null) : 0;
        }

        /// <summary>The id a reference such as "@+id/x" or "@string/x" names, or 0.</summary>
        public static int Resolve(string reference)
        {
            if (reference == null || !reference.StartsWith("@") || reference.IndexOf('/') < 0)
                return 0;
            string type = reference.Substring(reference.StartsWith("@+") ? 2 : 1, reference.IndexOf('/') - (reference.StartsWith("@+") ? 2 : 1));
            string name = reference.Substring(reference.IndexOf('/') + 1);
            if (type == "android:id")
            {
                var f = typeof(Android.Resource.Id).GetFields().FirstOrDefault(x => string.Equals(x.Name, name.Replace("_", ""), StringComparison.OrdinalIgnoreCase));
                return f == null ? 0 : (int)f.GetValue(null);
            }
            return type.Contains(":") ? 0 : IdOf(type, name);
        }

        /// <summary>A string of values/*.xml by name, or null.</summary>
        public static string GetString(string name)
        {
            if (strings == null)
            {
                var found = new Dictionary<string, string>();
                string dir = Directory == null ? null : Path.Combine(Directory, "values");
                if (dir != null && System.IO.Directory.Exists(dir))
                    foreach (var file in System.IO.Directory.GetFiles(dir, "*.xml"))
                        foreach (var e in XDocument.Load(file).Root.Elements("string"))
                            found[(string)e.Attribute("name")] = e.Value.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n");
                strings = found;
            }
            string s;
            return strings.TryGetValue(name, out s) ? s : null;
        }

        /// <summary>A text attribute's value: "@string/x" is looked up, anything else is itself.</summary>
        public static string Text(string value)
        {
            if (value != null && value.StartsWith("@string/"))
                return GetString(value.Substring(8)) ?? value;
            return value;
        }

        /// <summary>The file of a layout, found by the name its id has in Resource.Layout.</summary>
        public static string LayoutFile(int id)
        {
            string name = NameOf("layout", id);
            if (name == null || Directory == null)
                return null;
            foreach (var ext in new[] { ".xml", ".axml" })
            {
                string path = Path.Combine(Directory, "layout", name + ext);
                if (File.Exists(path))
                    return path;
            }
            return null;
        }

        static Type Nested(string type)
        {
            if (ResourceClass == null || string.IsNullOrEmpty(type))
                return null;
            return ResourceClass.GetNestedType(char.ToUpperInvariant(type[0]) + type.Substring(1));
        }
    }
}
