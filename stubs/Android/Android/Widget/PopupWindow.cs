// Stand-in of Android.Widget.PopupWindow: a window shown over an activity; the phone keeps the list of popups showing.
using System.Collections.Generic;
using Android.Views;

namespace Android.Widget
{
    public partial class PopupWindow : Java.Lang.Object
    {
        /// <summary>The popups showing now, the newest last.</summary>
        public static readonly List<PopupWindow> Showing = new List<PopupWindow>();
        /// <summary>The popups shown since the device runner last read them, closed or not.</summary>
        public static readonly List<PopupWindow> Shown = new List<PopupWindow>();

        public PopupWindow(int width, int height) { Width = width; Height = height; }
        public PopupWindow(View contentView, int width, int height, bool focusable) : this(width, height)
        {
            ContentView = contentView;
            Focusable = focusable;
        }

        public View ContentView { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public bool Focusable { get; set; }
        public bool IsShowing { get { lock (Showing) return Showing.Contains(this); } }

        public void ShowAtLocation(View parent, GravityFlags gravity, int x, int y)
        {
            lock (Showing)
                if (!Showing.Contains(this))
                {
                    Showing.Add(this);
                    Shown.Add(this);
                }
        }

        public virtual void Dismiss()
        {
            lock (Showing)
                Showing.Remove(this);
        }
    }
}
