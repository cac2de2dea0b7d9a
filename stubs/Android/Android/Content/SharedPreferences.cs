// Stand-in of Android.Content.ISharedPreferences: key/value settings kept in a real file,
// DataDir/shared_prefs/NAME.xml, written on Commit.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public enum FileCreationMode { Private = 0, WorldReadable = 1, WorldWriteable = 2, Append = 32768 }

    public interface ISharedPreferences : IDisposable
    {
        string GetString(string key, string defValue);
        long GetLong(string key, long defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IDisposable
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        bool Commit();
    }

    class SharedPreferencesFile : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferencesFile> open = new Dictionary<string, SharedPreferencesFile>();
        readonly string path;
        readonly Dictionary<string, object> map = new Dictionary<string, object>();

        public static SharedPreferencesFile Open(string dataDir, string name)
        {
            string path = Path.Combine(dataDir, "shared_prefs", name + ".xml");
            lock (open)
            {
                SharedPreferencesFile f;
                if (!open.TryGetValue(path, out f))
                    open[path] = f = new SharedPreferencesFile(path);
                return f;
            }
        }

        /// <summary>Forgets the files read so far (a new phone reads its own).</summary>
        public static void Reset() { lock (open) open.Clear(); }

        SharedPreferencesFile(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                return;
            foreach (var e in XDocument.Load(path).Root.Elements())
            {
                string key = (string)e.Attribute("name"), v = (string)e.Attribute("value");
                switch (e.Name.LocalName)
                {
                    case "string": map[key] = e.Value; break;
                    case "long": map[key] = long.Parse(v); break;
                    case "boolean": map[key] = bool.Parse(v); break;
                }
            }
        }

        T Get<T>(string key, T def) { lock (map) { object v; return map.TryGetValue(key, out v) && v is T t ? t : def; } }
        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public long GetLong(string key, long defValue) { return Get(key, defValue); }
        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        void Write(Dictionary<string, object> changes)
        {
            lock (map)
            {
                foreach (var c in changes)
                    if (c.Value == null) map.Remove(c.Key); else map[c.Key] = c.Value;
                var root = new XElement("map", map.Select(p => p.Value is string s
                    ? new XElement("string", new XAttribute("name", p.Key), s)
                    : new XElement(p.Value is bool ? "boolean" : "long",
                        new XAttribute("name", p.Key), new XAttribute("value", Convert.ToString(p.Value, CultureInfo.InvariantCulture).ToLowerInvariant()))));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
            }
        }

        class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferencesFile prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();

            public Editor(SharedPreferencesFile prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
            public ISharedPreferencesEditor Remove(string key) { return Put(key, null); }
            public bool Commit() { prefs.Write(changes); changes.Clear(); return true; }
        }
    }
}
