// Stand-in of Android.Content.Res.Resources and AssetManager: the app's strings read from its Resources/ folder
// (values/*.xml), its drawables, and its Assets/ folder; ids are mapped to names through the app's generated Resource class.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Runtime;
using Android.Util;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        static Resources app;
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();

        public static Resources App
        {
            get
            {
                if (app == null || app.directory != AppResources.Directory)
                    app = new Resources();
                return app;
            }
        }

        readonly string directory = AppResources.Directory;

        Resources()
        {
            string values = AppResources.Directory == null ? "" : Path.Combine(AppResources.Directory, "values");
            if (!Directory.Exists(values))
                return;
            foreach (var file in Directory.GetFiles(values, "*.xml"))
                foreach (var e in XDocument.Load(file).Root.Elements("string"))
                    strings[(string)e.Attribute("name")] = Unescape(e.Value);
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length > 1 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2);
            return s.Replace("\\'", "'").Replace("\\\"", "\"").Replace("\\n", "\n").Replace("\\t", "\t");
        }

        /// <summary>The name of a resource id of the given kind (String, Layout, Id, Drawable...) in the app's Resource class.</summary>
        public string NameOf(string kind, int id)
        {
            return AppResources.NameOf(kind, id);
        }

        public string GetString(int id)
        {
            string name = NameOf("String", id), value;
            if (name == null || !strings.TryGetValue(name, out value))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return value;
        }

        /// <summary>The file of a drawable id in Resources/drawable*/ (any extension), or null.</summary>
        public string DrawablePath(int id)
        {
            string name = NameOf("Drawable", id), res = AppResources.Directory;
            if (name == null || !Directory.Exists(res))
                return null;
            return Directory.GetDirectories(res, "drawable*").SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault();
        }

        public DisplayMetrics DisplayMetrics { get { return Android.Views.WindowManager.Instance.Metrics; } }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public partial class AssetManager : Java.Lang.Object
    {
        internal static readonly AssetManager App = new AssetManager();

        /// <summary>Opens a file of the app's Assets/ folder.</summary>
        public Stream Open(string fileName)
        {
            string path = Path.Combine(ActivityThread.AppDir, "Assets", fileName);
            if (!File.Exists(path))
                throw new Java.IO.FileNotFoundException(fileName);
            return File.OpenRead(path);
        }

        public string[] List(string path)
        {
            string dir = Path.Combine(ActivityThread.AppDir, "Assets", path);
            return Directory.Exists(dir) ? Directory.GetFileSystemEntries(dir).Select(Path.GetFileName).ToArray() : new string[0];
        }
    }
}
