// Stand-in of Android.Views.InputMethods.InputMethodManager: the soft keyboard, shown or hidden.
namespace Android.Views.InputMethods
{
    public enum HideSoftInputFlags { None = 0, ImplicitOnly = 1, NotAlways = 2 }

    public partial class InputMethodManager : Java.Lang.Object
    {
        public static readonly InputMethodManager Instance = new InputMethodManager();
        public bool IsShowing { get; private set; }
        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags) { bool was = IsShowing; IsShowing = false; return was; }
    }
}
