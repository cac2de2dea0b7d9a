// Stand-in of the old Facebook Android SDK (Com.Facebook.Android: Facebook, AsyncFacebookRunner, their listeners
// and errors): a plain sign-in stand-in. Authorize shows a sign-in dialog on the phone (positive signs in with a
// made-up token, negative cancels); graph requests of a signed-in session are kept in Posts and answered with an id.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;

namespace Facebook
{
    /// <summary>The listener of Facebook's dialogs (the app names it Facebook.IDialogListener).</summary>
    public interface IDialogListener : global::Android.Runtime.IJavaObject
    {
        void OnComplete(Bundle values);
        void OnFacebookError(Com.Facebook.Android.FacebookError e);
        void OnError(Com.Facebook.Android.DialogError e);
        void OnCancel();
    }
}

namespace Mono.Facebook.Models
{
    /// <summary>The app imports this namespace; nothing of it is called.</summary>
    public static partial class ModelsNamespace { }
}

namespace Com.Facebook.Android
{
    public partial class Facebook : Java.Lang.Object
    {
        public Facebook(string appId)
        {
            if (appId == null)
                throw new ArgumentException("You must specify your application ID when instantiating a Facebook object. See README for details.");
            AppId = appId;
        }

        public string AppId { get; private set; }
        public string AccessToken { get; set; }
        public long AccessExpires { get; set; }
        public bool IsSessionValid { get { return AccessToken != null && (AccessExpires == 0 || AccessExpires > DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()); } }

        public void SetAccessToken(string token) { AccessToken = token; }
        public void SetAccessExpires(long time) { AccessExpires = time; }

        /// <summary>Shows the sign-in dialog; the listener hears the answer.</summary>
        public void Authorize(Activity activity, string[] permissions, global::Facebook.IDialogListener listener)
        {
            var dialog = new AlertDialog.Builder(activity)
                .SetTitle("Facebook")
                .SetMessage("Sign in to Facebook to allow " + string.Join(", ", permissions ?? new string[0]) + "?")
                .SetPositiveButton("Sign in", (s, e) =>
                {
                    AccessToken = "token-" + Guid.NewGuid().ToString("N");
                    AccessExpires = DateTimeOffset.UtcNow.AddDays(60).ToUnixTimeMilliseconds();
                    var values = new Bundle();
                    values.PutString("access_token", AccessToken);
                    values.PutString("expires_in", (60 * 24 * 3600).ToString());
                    listener.OnComplete(values);
                })
                .SetNegativeButton("Cancel", (s, e) => listener.OnCancel())
                .Create();
            dialog.CancelEvent += (s, e) => listener.OnCancel();
            dialog.Show();
        }

        public string Logout(Context context)
        {
            AccessToken = null;
            AccessExpires = 0;
            return "true";
        }

        /// <summary>Every graph request made with a valid session: path, method and parameters.</summary>
        public static readonly List<KeyValuePair<string, Bundle>> Posts = new List<KeyValuePair<string, Bundle>>();

        public string Request(string graphPath, Bundle parameters, string httpMethod)
        {
            if (!IsSessionValid)
                throw new FacebookError("An active access token must be used to query information about the current user.", "OAuthException", 2500);
            lock (Posts)
            {
                Posts.Add(new KeyValuePair<string, Bundle>(httpMethod + " " + graphPath, parameters ?? new Bundle()));
                return "{\"id\":\"" + Posts.Count + "\"}";
            }
        }
    }

    public partial class AsyncFacebookRunner : Java.Lang.Object
    {
        readonly Facebook fb;

        public AsyncFacebookRunner(Facebook fb) { this.fb = fb; }

        public void Request(string graphPath, IRequestListener listener) { Request(graphPath, new Bundle(), "GET", listener, null); }
        public void Request(string graphPath, Bundle parameters, IRequestListener listener, Java.Lang.Object state) { Request(graphPath, parameters, "GET", listener, state); }

        /// <summary>Runs the request on a worker thread and tells the listener there.</summary>
        public void Request(string graphPath, Bundle parameters, string httpMethod, IRequestListener listener, Java.Lang.Object state)
        {
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try { listener.OnComplete(fb.Request(graphPath, parameters, httpMethod), state); }
                catch (FacebookError e) { listener.OnFacebookError(e, state); }
            });
        }

        public void Logout(Context context, IRequestListener listener)
        {
            ThreadPool.QueueUserWorkItem(_ => listener.OnComplete(fb.Logout(context), null));
        }

        public interface IRequestListener : global::Android.Runtime.IJavaObject
        {
            void OnComplete(string response, Java.Lang.Object state);
            void OnIOException(Java.IO.IOException e, Java.Lang.Object state);
            void OnFileNotFoundException(Java.IO.FileNotFoundException e, Java.Lang.Object state);
            void OnMalformedURLException(Java.Net.MalformedURLException e, Java.Lang.Object state);
            void OnFacebookError(FacebookError e, Java.Lang.Object state);
        }
    }

    public partial class FacebookError : Java.Lang.Throwable
    {
        public FacebookError(string message) : base(message) { }
        public FacebookError(string message, string type, int code) : base(message) { ErrorType = type; ErrorCode = code; }
        public string ErrorType { get; private set; }
        public int ErrorCode { get; private set; }
    }

    public partial class DialogError : Java.Lang.Throwable
    {
        public DialogError(string message, int errorCode, string failingUrl) : base(message) { ErrorCode = errorCode; FailingUrl = failingUrl; }
        public int ErrorCode { get; private set; }
        public string FailingUrl { get; private set; }
    }
}
