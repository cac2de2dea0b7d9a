// Stand-in of Android.OS.Bundle (more of it): long values, and bundles inside a bundle.
namespace Android.OS
{
    public partial class Bundle
    {
        public void PutLong(string key, long value) { values[key] = value; }
        public long GetLong(string key) { object v; return values.TryGetValue(key, out v) && v is long l ? l : 0; }
        public void PutBundle(string key, Bundle value) { values[key] = value; }
        public Bundle GetBundle(string key) { object v; return values.TryGetValue(key, out v) ? v as Bundle : null; }
    }
}
