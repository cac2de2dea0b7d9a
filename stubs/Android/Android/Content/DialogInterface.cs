// Stand-in of Android.Content.IDialogInterface and its listeners and event arguments.
using System;
using Android.Views;

namespace Android.Content
{
    public enum DialogButtonType { Positive = -1, Negative = -2, Neutral = -3 }

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnKeyListener : Android.Runtime.IJavaObject
    {
        bool OnKey(IDialogInterface dialog, Keycode keyCode, KeyEvent e);
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }
        public int Which { get; private set; }
    }
}
