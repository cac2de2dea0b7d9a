// Stand-in of Android.OS.Bundle: a map of saved values.
using System.Collections.Generic;

namespace Android.OS
{
    public partial class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public bool ContainsKey(string key) { return values.ContainsKey(key); }
        public ICollection<string> KeySet() { return values.Keys; }
        public void PutString(string key, string value) { values[key] = value; }
        public string GetString(string key) { object v; return values.TryGetValue(key, out v) ? v as string : null; }
        public void PutInt(string key, int value) { values[key] = value; }
        public int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int i ? i : 0; }
        public void PutBoolean(string key, bool value) { values[key] = value; }
        public bool GetBoolean(string key) { object v; return values.TryGetValue(key, out v) && v is bool b && b; }
    }
}
