// Stand-in members the app (002) calls that the Android stand-in had not yet: Bundle's long values and the
// application as every context's ApplicationContext (BaseActivity and BaseFragment cast it to the app's class).
namespace Android.OS
{
    public partial class Bundle
    {
        public void PutLong(string key, long value) { values[key] = value; }
        public long GetLong(string key) { object v; return values.TryGetValue(key, out v) && v is long l ? l : 0; }
    }
}

namespace Android.App
{
    public partial class Application
    {
        public override Android.Content.Context ApplicationContext { get { return this; } }
    }
}
