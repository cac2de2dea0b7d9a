// Stand-in members the app (002) calls that the Android stand-in had not yet: Bundle's long values.
namespace Android.OS
{
    public partial class Bundle
    {
        public void PutLong(string key, long value) { values[key] = value; }
        public long GetLong(string key) { object v; return values.TryGetValue(key, out v) && v is long l ? l : 0; }
    }
}
