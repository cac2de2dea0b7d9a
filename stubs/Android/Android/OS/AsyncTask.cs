// Stand-in of Android.OS.AsyncTask: OnPreExecute on the UI thread, DoInBackground on a worker thread,
// then OnPostExecute (or OnCancelled) posted back to the UI queue.
using System;
using System.Linq;
using System.Threading;

namespace Android.OS
{
    public enum AsyncTaskStatus { Pending, Running, Finished }

    public abstract partial class AsyncTask : Java.Lang.Object
    {
        volatile bool cancelled;

        public AsyncTaskStatus Status { get; private set; }

        protected abstract Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms);
        protected virtual void OnPreExecute() { }
        protected virtual void OnPostExecute(Java.Lang.Object result) { }
        protected virtual void OnCancelled() { }

        public bool Cancel(bool mayInterruptIfRunning)
        {
            if (Status == AsyncTaskStatus.Finished || cancelled)
                return false;
            cancelled = true;
            return true;
        }

        public AsyncTask Execute(params Java.Lang.Object[] native_parms)
        {
            if (Status != AsyncTaskStatus.Pending)
                throw new InvalidOperationException("Cannot execute task: the task is already " + Status.ToString().ToLower());
            Status = AsyncTaskStatus.Running;
            OnPreExecute();
            var looper = Looper.MainLooper;
            looper.BeginWork();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Java.Lang.Object result = null;
                Exception error = null;
                try { result = DoInBackground(native_parms); }
                catch (Exception e) { error = e; }
                looper.Post(() =>
                {
                    Status = AsyncTaskStatus.Finished;
                    if (error != null)
                        throw new Java.Lang.RuntimeException("An error occurred while executing DoInBackground()", error);
                    if (cancelled)
                        OnCancelled();
                    else
                        OnPostExecute(result);
                });
                looper.EndWork();
            });
            return this;
        }

        internal static Java.Lang.Object ToJava(object o)
        {
            if (o is int i) return new Java.Lang.Integer(i);
            if (o is bool b) return new Java.Lang.Boolean(b);
            return o == null ? null : o as Java.Lang.Object ?? (o is string s ? new Java.Lang.String(s) : new Android.Runtime.JavaObject(o));
        }

        internal static object FromJava(Java.Lang.Object o)
        {
            if (o is Java.Lang.Primitive p) return p.ToType(typeof(object), null);
            return o is Android.Runtime.JavaObject w ? w.Instance : o is Java.Lang.String s ? (object)s.ToString() : o;
        }
    }

    public abstract partial class AsyncTask<TParams, TProgress, TResult> : AsyncTask
    {
        protected abstract TResult RunInBackground(params TParams[] @params);

        protected override Java.Lang.Object DoInBackground(params Java.Lang.Object[] native_parms)
        {
            var ps = (native_parms ?? new Java.Lang.Object[0]).Select(p => (TParams)FromJava(p)).ToArray();
            return ToJava(RunInBackground(ps));
        }

        protected override void OnPostExecute(Java.Lang.Object result) { OnPostExecute((TResult)FromJava(result)); }
        protected virtual void OnPostExecute(TResult result) { }

        public AsyncTask<TParams, TProgress, TResult> Execute(params TParams[] @params)
        {
            base.Execute(@params == null ? null : @params.Select(p => ToJava(p)).ToArray());
            return this;
        }
    }
}
