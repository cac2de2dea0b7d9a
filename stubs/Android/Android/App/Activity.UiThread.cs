// Stand-in of Android.App.Activity's UI thread: work handed to it runs one piece at a time, under one lock.
using System;

namespace Android.App
{
    public partial class Activity
    {
        static readonly object uiLock = new object();

        public void RunOnUiThread(Action action)
        {
            lock (uiLock)
                action();
        }
    }
}
