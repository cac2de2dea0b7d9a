// Stand-in of Android.Content.Res.Resources and AssetManager: the app's resources read from its Resources/ folder
// (values/*.xml) and its Assets/ folder; ids are mapped to names through the app's generated Resource class.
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
        readonly Dictionary<string, string> colors = new Dictionary<string, string>();
        readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>();
        readonly Dictionary<string, string> dimens = new Dictionary<string, string>();

        public static Resources App
        {
            get
            {
                if (app == null || app.directory != AppResources.Directory)
                    app = new Resources();
                return app;
            }
        }

        public static Resources System { get { return App; } }

        readonly string directory = AppResources.Directory;

        Resources()
        {
            string values = AppResources.Directory == null ? "" : Path.Combine(AppResources.Directory, "values");
            if (!Directory.Exists(values))
                return;
            foreach (var file in Directory.GetFiles(values, "*.xml"))
                foreach (var e in XDocument.Load(file).Root.Elements())
                {
                    string name = (string)e.Attribute("name");
                    switch (e.Name.LocalName)
                    {
                        case "string": strings[name] = Unescape(e.Value); break;
                        case "color": colors[name] = e.Value.Trim(); break;
                        case "dimen": dimens[name] = e.Value.Trim(); break;
                        case "string-array":
                        case "array": arrays[name] = e.Elements("item").Select(i => Unescape(i.Value)).ToArray(); break;
                    }
                }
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

        string Lookup(Dictionary<string, string> table, string kind, int id)
        {
            string name = NameOf(kind, id), value;
            if (name == null || !table.TryGetValue(name, out value))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return value;
        }

        public string GetString(int id) { return Lookup(strings, "String", id); }
        public string GetString(int id, params Java.Lang.Object[] formatArgs) { return Java.Lang.String.Format(GetString(id), formatArgs); }
        public Java.Lang.ICharSequence GetText(int id) { return new Java.Lang.String(GetString(id)); }
        public string[] GetStringArray(int id)
        {
            string name = NameOf("Array", id);
            string[] v;
            if (name == null || !arrays.TryGetValue(name, out v))
                throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            return v;
        }
        public int GetColor(int id) { return Android.Graphics.Color.ParseColor(Lookup(colors, "Color", id)).ToArgb(); }
        public float GetDimension(int id)
        {
            string v = Lookup(dimens, "Dimension", id);
            float n = float.Parse(new string(v.TakeWhile(c => char.IsDigit(c) || c == '.' || c == '-').ToArray()), global::System.Globalization.CultureInfo.InvariantCulture);
            return v.EndsWith("dp") || v.EndsWith("dip") || v.EndsWith("sp") ? n * DisplayMetrics.Density : n;
        }
        public Android.Graphics.Drawables.Drawable GetDrawable(int id) { return new Android.Graphics.Drawables.BitmapDrawable(this, Android.Graphics.BitmapFactory.DecodeResource(this, id)); }

        /// <summary>The file of a drawable id in Resources/drawable*/ (any extension), or null.</summary>
        public string DrawablePath(int id)
        {
            string name = NameOf("Drawable", id), res = AppResources.Directory;
            if (name == null || !Directory.Exists(res))
                return null;
            return Directory.GetDirectories(res, "drawable*").SelectMany(d => Directory.GetFiles(d, name + ".*")).FirstOrDefault();
        }

        public DisplayMetrics DisplayMetrics { get { return Android.Views.WindowManager.Instance.Metrics; } }
        public Configuration Configuration { get { return Configuration.Current; } }

        public class NotFoundException : Java.Lang.RuntimeException
        {
            public NotFoundException(string message) : base(message) { }
        }
    }

    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public partial class Configuration : Java.Lang.Object
    {
        internal static readonly Configuration Current = new Configuration();
        public Orientation Orientation { get; set; } = Orientation.Portrait;
        public Java.Util.Locale Locale { get; set; } = Java.Util.Locale.Default;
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
