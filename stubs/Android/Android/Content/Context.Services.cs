// Stand-in of Android.Content.Context (more of it): system services, preferences, resources and assets of the app,
// and starting activities.
using System;
using Android.Content.Res;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string LocationService = "location";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string ConnectivityService = "connectivity";

        public virtual object GetSystemService(string name)
        {
            switch (name)
            {
                case LocationService: return Android.Locations.LocationManager.Instance;
                case InputMethodService: return Android.Views.InputMethods.InputMethodManager.Instance;
                case LayoutInflaterService: return Android.Views.LayoutInflater.From(this);
                case ConnectivityService: return Android.Net.ConnectivityManager.Instance;
                default: return null;
            }
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return SharedPreferencesFile.Open(DataDir, name);
        }

        public virtual Resources Resources { get { return Resources.App; } }
        public virtual AssetManager Assets { get { return AssetManager.App; } }
        public string GetString(int resId) { return Resources.GetString(resId); }

        public virtual Java.IO.File FilesDir { get { return Dir("files"); } }
        Java.IO.File Dir(string name)
        {
            var dir = new Java.IO.File(System.IO.Path.Combine(DataDir, name));
            dir.Mkdirs();
            return dir;
        }

        public virtual void StartActivity(Intent intent) { Android.App.ActivityThread.StartActivity(intent); }
        public void StartActivity(Type type) { StartActivity(new Intent(this, type)); }
    }

    public partial class ContextWrapper
    {
        internal void AttachBase(Context context) { AttachBaseContext(context); }
    }
}
