// Stand-in of Android.App.Application and the [Application]/[Activity] attributes of Mono.Android.
using System;
using Android.Runtime;

namespace Android.App
{
    public partial class Application : Android.Content.ContextWrapper
    {
        public Application() { }
        public Application(IntPtr handle, JniHandleOwnership transfer) { }

        public static Android.Content.Context Context { get { return ActivityThread.Application; } }

        public virtual void OnCreate() { }

        /// <summary>The application is every context's application context (the app casts it to its own class).</summary>
        public override Android.Content.Context ApplicationContext { get { return this; } }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Assembly)]
    public sealed class ApplicationAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public bool MainLauncher { get; set; }
    }
}
