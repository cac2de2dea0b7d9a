// Stand-in of Android.App.Activity's window: its decor view holds the content view and the popups shown over it.
using System;
using Android.Content;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public bool MainLauncher { get; set; }
        public string Label { get; set; }
    }

    public partial class Activity
    {
        Window window;

        public Window Window { get { return window ?? (window = new Window(this)); } }

        public Intent Intent { get; set; }

        public void SetContentView(View view)
        {
            Window.DecorView.RemoveAllViews();
            Window.DecorView.AddView(view);
        }
    }
}
