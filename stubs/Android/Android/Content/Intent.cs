// Stand-in of Android.Content.Intent: what to start, with its extras.
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        readonly Dictionary<string, object> extras = new Dictionary<string, object>();

        public Intent() { }

        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) { object v; return extras.TryGetValue(name, out v) ? v as string : null; }
    }
}
