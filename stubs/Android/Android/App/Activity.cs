// Stand-in of Android.App.Activity: a screen of the stand-in phone.
using Android.OS;

namespace Android.App
{
    public partial class Activity : Android.Content.ContextWrapper
    {
        public Activity() { }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
    }
}
