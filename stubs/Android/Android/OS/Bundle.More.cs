// Stand-in of Android.OS.Bundle (more of it): bundles inside a bundle.
namespace Android.OS
{
    public partial class Bundle
    {
        public void PutBundle(string key, Bundle value) { values[key] = value; }
        public Bundle GetBundle(string key) { object v; return values.TryGetValue(key, out v) ? v as Bundle : null; }
    }
}
