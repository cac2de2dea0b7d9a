// Stand-in of Android.Runtime.AndroidEnvironment: an exception that escapes the UI thread is raised here first;
// when no handler marks it handled, the app dies of it.
using System;

namespace Android.Runtime
{
    public class RaiseThrowableEventArgs : EventArgs
    {
        public RaiseThrowableEventArgs(Exception e) { Exception = e; }
        public Exception Exception { get; private set; }
        public bool Handled { get; set; }
    }

    public static partial class AndroidEnvironment
    {
        public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

        /// <summary>Raises UnhandledExceptionRaiser; true when a handler handled the exception.</summary>
        internal static bool Raise(Exception e)
        {
            var args = new RaiseThrowableEventArgs(e);
            var handlers = UnhandledExceptionRaiser;
            if (handlers != null)
                handlers(null, args);
            return args.Handled;
        }

        /// <summary>Forgets the handlers (a new phone).</summary>
        public static void Reset() { UnhandledExceptionRaiser = null; }
    }
}
