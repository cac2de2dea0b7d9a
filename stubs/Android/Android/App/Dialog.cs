// Stand-in of Android.App.Dialog and AlertDialog (with its Builder): a dialog on screen is in
// ActivityThread.Dialogs until it is dismissed; its buttons are pressed by the device runner. As on a phone, a
// dialog of an activity that is gone (finished, or of an earlier start of the app) cannot be shown.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        IDialogInterfaceOnKeyListener keyListener;
        bool cancelable = true;
        bool created;

        public Dialog(Context context) : this(context, 0) { }
        public Dialog(Context context, int theme)
        {
            Context = context;
            Window = new Window(context);
        }

        public Context Context { get; private set; }
        public Window Window { get; private set; }
        public bool IsShowing { get; private set; }
        public string TitleText { get; private set; }
        public event EventHandler CancelEvent;

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnStop() { }

        public virtual void SetTitle(string title) { TitleText = title; }
        public virtual void SetTitle(int titleId) { TitleText = Context.Resources.GetString(titleId); }
        public void SetContentView(int layoutResID) { Window.SetContentView(LayoutInflater.From(Context).Inflate(layoutResID, null)); }
        public void SetContentView(View view) { Window.SetContentView(view); }
        public void AddContentView(View view, ViewGroup.LayoutParams p) { Window.AddContentView(view); }
        public View FindViewById(int id) { return Window.DecorView.FindViewById(id); }
        public T FindViewById<T>(int id) where T : View { return Window.DecorView.FindViewById(id) as T; }
        public void SetCancelable(bool flag) { cancelable = flag; }
        public void SetCanceledOnTouchOutside(bool cancel) { }
        public void SetOnKeyListener(IDialogInterfaceOnKeyListener listener) { keyListener = listener; }

        public virtual void Show()
        {
            if (IsShowing)
                return;
            var activity = Context as Activity;
            if (activity != null && !ActivityThread.Activities.Contains(activity))
                throw new WindowManagerBadTokenException("Unable to add window -- token is not valid; is your activity running?");
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
            IsShowing = true;
            ActivityThread.Dialogs.Add(this);
            OnStart();
        }

        public virtual void Hide()
        {
            if (IsShowing)
                Remove();
        }

        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            Remove();
            OnStop();
        }

        void Remove()
        {
            IsShowing = false;
            ActivityThread.Dialogs.Remove(this);
        }

        public virtual void Cancel()
        {
            if (CancelEvent != null)
                CancelEvent(this, EventArgs.Empty);
            Dismiss();
        }

        /// <summary>The back key while the dialog is on top: its key listener first, then OnBackPressed.</summary>
        internal void DispatchBack()
        {
            if (keyListener != null && keyListener.OnKey(this, Keycode.Back, new KeyEvent(KeyEventActions.Down, Keycode.Back)))
                return;
            OnBackPressed();
        }

        public virtual void OnBackPressed()
        {
            if (cancelable)
                Cancel();
        }
    }

    public partial class AlertDialog : Dialog
    {
        readonly Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons =
            new Dictionary<DialogButtonType, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>();

        protected AlertDialog(Context context) : base(context) { }

        public string MessageText { get; private set; }

        public void SetMessage(string message) { MessageText = message; }
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(DialogButtonType.Positive, text, handler); }
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler) { SetButton(DialogButtonType.Negative, text, handler); }
        public void SetButton(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[which] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        /// <summary>The text of a button, or null when the dialog has none there.</summary>
        public string ButtonText(DialogButtonType which)
        {
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> b;
            return buttons.TryGetValue(which, out b) ? b.Key : null;
        }

        /// <summary>A press of one of the dialog's buttons: runs its handler and dismisses the dialog.</summary>
        public bool Press(DialogButtonType which)
        {
            KeyValuePair<string, EventHandler<DialogClickEventArgs>> b;
            if (!buttons.TryGetValue(which, out b))
                return false;
            if (b.Value != null)
                b.Value(this, new DialogClickEventArgs((int)which));
            Dismiss();
            return true;
        }

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder(Context context) { dialog = new AlertDialog(context); }
            public Builder(Context context, int theme) : this(context) { }

            string Text(int id) { return dialog.Context.Resources.GetString(id); }
            public Builder SetTitle(string title) { dialog.SetTitle(title); return this; }
            public Builder SetTitle(int titleId) { dialog.SetTitle(titleId); return this; }
            public Builder SetMessage(string message) { dialog.SetMessage(message); return this; }
            public Builder SetMessage(int messageId) { dialog.SetMessage(Text(messageId)); return this; }
            public Builder SetCancelable(bool cancelable) { dialog.SetCancelable(cancelable); return this; }
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Positive, text, handler); return this; }
            public Builder SetPositiveButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetPositiveButton(Text(textId), handler); }
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) { dialog.SetButton(DialogButtonType.Negative, text, handler); return this; }
            public Builder SetNegativeButton(int textId, EventHandler<DialogClickEventArgs> handler) { return SetNegativeButton(Text(textId), handler); }
            public Builder SetOnKeyListener(IDialogInterfaceOnKeyListener listener) { dialog.SetOnKeyListener(listener); return this; }
            public AlertDialog Create() { return dialog; }
            public AlertDialog Show() { dialog.Show(); return dialog; }
        }
    }
}
