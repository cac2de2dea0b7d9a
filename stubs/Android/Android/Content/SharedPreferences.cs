// Stand-in of Android.Content.ISharedPreferences: key/value settings kept in a real file,
// DataDir/shared_prefs/NAME.xml, written on Commit or Apply.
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
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        string GetString(string key, string defValue);
        int GetInt(string key, int defValue);
        long GetLong(string key, long defValue);
        float GetFloat(string key, float defValue);
        bool GetBoolean(string key, bool defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor : IDisposable
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor PutLong(string key, long value);
        ISharedPreferencesEditor PutFloat(string key, float value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor Remove(string key);
        ISharedPreferencesEditor Clear();
        bool Commit();
        void Apply();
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
                    case "int": map[key] = int.Parse(v); break;
                    case "long": map[key] = long.Parse(v); break;
                    case "float": map[key] = float.Parse(v, CultureInfo.InvariantCulture); break;
                    case "boolean": map[key] = bool.Parse(v); break;
                }
            }
        }

        public IDictionary<string, object> All { get { lock (map) return new Dictionary<string, object>(map); } }
        public bool Contains(string key) { lock (map) return map.ContainsKey(key); }
        T Get<T>(string key, T def) { lock (map) { object v; return map.TryGetValue(key, out v) && v is T t ? t : def; } }
        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }
        public long GetLong(string key, long defValue) { return Get(key, defValue); }
        public float GetFloat(string key, float defValue) { return Get(key, defValue); }
        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public ISharedPreferencesEditor Edit() { return new Editor(this); }

        void Write(Dictionary<string, object> changes, bool clear)
        {
            lock (map)
            {
                if (clear)
                    map.Clear();
                foreach (var c in changes)
                    if (c.Value == null) map.Remove(c.Key); else map[c.Key] = c.Value;
                var root = new XElement("map", map.Select(p => p.Value is string s
                    ? new XElement("string", new XAttribute("name", p.Key), s)
                    : new XElement(p.Value is bool ? "boolean" : p.Value.GetType() == typeof(int) ? "int" : p.Value is long ? "long" : "float",
                        new XAttribute("name", p.Key), new XAttribute("value", Convert.ToString(p.Value, CultureInfo.InvariantCulture).ToLowerInvariant()))));
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                new XDocument(root).Save(path);
            }
        }

        class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferencesFile prefs;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            bool clear;

            public Editor(SharedPreferencesFile prefs) { this.prefs = prefs; }
            ISharedPreferencesEditor Put(string key, object value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutString(string key, string value) { return Put(key, value); }
            public ISharedPreferencesEditor PutInt(string key, int value) { return Put(key, value); }
            public ISharedPreferencesEditor PutLong(string key, long value) { return Put(key, value); }
            public ISharedPreferencesEditor PutFloat(string key, float value) { return Put(key, value); }
            public ISharedPreferencesEditor PutBoolean(string key, bool value) { return Put(key, value); }
            public ISharedPreferencesEditor Remove(string key) { return Put(key, null); }
            public ISharedPreferencesEditor Clear() { clear = true; return this; }
            public bool Commit() { prefs.Write(changes, clear); changes.Clear(); clear = false; return true; }
            public void Apply() { Commit(); }
        }
    }
}
