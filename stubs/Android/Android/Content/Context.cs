// Stand-in of Android.Content.Context: the app's context on the stand-in phone, with its own data folder.
using System;
using System.IO;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        /// <summary>Root of all apps' data folders on the stand-in phone (environment ANDROID_DATA_ROOT, else a temp folder).</summary>
        public static string DataRoot =
            Environment.GetEnvironmentVariable("ANDROID_DATA_ROOT")
            ?? Path.Combine(Path.GetTempPath(), "android-standin");

        public virtual string PackageName { get { return "app"; } }

        /// <summary>The app's data folder (/data/data/PACKAGE on a phone).</summary>
        public virtual string DataDir
        {
            get
            {
                string dir = Path.Combine(DataRoot, PackageName);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public virtual Context ApplicationContext { get { return this; } }
    }

    public partial class ContextWrapper : Context
    {
        Context baseContext;

        public ContextWrapper() { }
        public ContextWrapper(Context baseContext) { this.baseContext = baseContext; }

        public Context BaseContext { get { return baseContext; } }
        protected void AttachBaseContext(Context context) { baseContext = context; }

        public override string PackageName { get { return baseContext != null ? baseContext.PackageName : base.PackageName; } }
        public override string DataDir { get { return baseContext != null ? baseContext.DataDir : base.DataDir; } }
        public override Context ApplicationContext { get { return baseContext != null ? baseContext.ApplicationContext : this; } }
    }
}
