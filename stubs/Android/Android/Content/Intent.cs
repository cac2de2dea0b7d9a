// Stand-in of Android.Content.Intent: names the activity to start (by type) or an action, with extras.
using System;
using Android.OS;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags { NewTask = 0x10000000, ClearTop = 0x4000000, SingleTop = 0x20000000, NoHistory = 0x40000000 }

    public partial class Intent : Java.Lang.Object
    {
        public Intent() { }
        public Intent(string action) { Action = action; }
        public Intent(Context packageContext, Type type) { ComponentType = type; }

        public string Action { get; set; }
        /// <summary>The activity class the intent names (a ComponentName on a phone).</summary>
        public Type ComponentType { get; set; }
        public Android.Net.Uri Data { get; set; }
        public ActivityFlags Flags { get; set; }
        public Bundle Extras { get; private set; }

        public Intent SetFlags(ActivityFlags flags) { Flags = flags; return this; }
        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }

        Bundle E { get { return Extras ?? (Extras = new Bundle()); } }
        public Intent PutExtra(string name, string value) { E.PutString(name, value); return this; }
        public Intent PutExtra(string name, int value) { E.PutInt(name, value); return this; }
        public Intent PutExtra(string name, bool value) { E.PutBoolean(name, value); return this; }
        public string GetStringExtra(string name) { return Extras == null ? null : Extras.GetString(name); }
        public int GetIntExtra(string name, int defaultValue) { return Extras != null && Extras.ContainsKey(name) ? Extras.GetInt(name) : defaultValue; }
        public bool GetBooleanExtra(string name, bool defaultValue) { return Extras != null && Extras.ContainsKey(name) ? Extras.GetBoolean(name) : defaultValue; }
    }
}
