// Stand-in of Android.Content.Intent: names the activity to start (by type) or an action, with its extras.
using System;
using System.Collections.Generic;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }
        /// <summary>The activity class the intent names (a ComponentName on a phone).</summary>
        public Type ComponentType { get; set; }

        readonly Dictionary<string, object> extras = new Dictionary<string, object>();
        public Intent PutExtra(string name, string value) { extras[name] = value; return this; }
        public string GetStringExtra(string name) { object v; return extras.TryGetValue(name, out v) ? v as string : null; }
    }
}
