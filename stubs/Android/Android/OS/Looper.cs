// Stand-in of Android.OS.Looper and Handler: the one UI thread of the stand-in phone and its message queue.
// The thread that starts the app is the UI thread; Pump runs the queued messages until nothing is left to do.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Android.OS
{
    public partial class Looper : Java.Lang.Object
    {
        static Looper main;
        readonly Queue<Action> queue = new Queue<Action>();
        readonly List<KeyValuePair<DateTime, Action>> delayed = new List<KeyValuePair<DateTime, Action>>();
        readonly List<Func<bool>> idleHandlers = new List<Func<bool>>();
        int busy;

        public Thread Thread { get; private set; }

        /// <summary>The UI thread's looper; until PrepareMainLooper (no phone started) it has no thread.</summary>
        public static Looper MainLooper { get { return main ?? (main = new Looper()); } }

        public bool IsPrepared { get { return Thread != null; } }

        /// <summary>Makes the calling thread the UI thread with an empty queue (a new phone).</summary>
        public static void PrepareMainLooper() { main = new Looper { Thread = Thread.CurrentThread }; }

        public bool IsCurrentThread { get { return Thread == Thread.CurrentThread; } }

        internal void Post(Action action, long delayMillis = 0)
        {
            lock (queue)
            {
                if (delayMillis > 0)
                    delayed.Add(new KeyValuePair<DateTime, Action>(DateTime.UtcNow.AddMilliseconds(delayMillis), action));
                else
                    queue.Enqueue(action);
                Monitor.PulseAll(queue);
            }
        }

        internal void RemoveAll(Action action)
        {
            lock (queue)
                delayed.RemoveAll(d => d.Value == action);
        }

        /// <summary>A handler run each time the queue goes idle, until it answers false (MessageQueue.IdleHandler).</summary>
        internal void AddIdleHandler(Func<bool> handler) { lock (queue) idleHandlers.Add(handler); }

        /// <summary>Counts work running off the UI thread (AsyncTask workers) that will post back.</summary>
        internal void BeginWork() { Interlocked.Increment(ref busy); }
        internal void EndWork() { lock (queue) { Interlocked.Decrement(ref busy); Monitor.PulseAll(queue); } }

        /// <summary>Runs queued messages on the calling (UI) thread until the queue is empty, no worker is busy
        /// and no delayed message is due within maxDelayMillis; gives up after timeoutMillis.</summary>
        public void Pump(int timeoutMillis = 10000, int maxDelayMillis = 1000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            int quiet = 0;
            while (DateTime.UtcNow < end)
            {
                Action next = null;
                lock (queue)
                {
                    var now = DateTime.UtcNow;
                    for (int i = 0; i < delayed.Count; i++)
                        if (delayed[i].Key <= now) { queue.Enqueue(delayed[i].Value); delayed.RemoveAt(i--); }
                    if (queue.Count > 0)
                        next = queue.Dequeue();
                    else if (busy > 0 || delayed.Exists(d => d.Key <= now.AddMilliseconds(maxDelayMillis)))
                    {
                        Monitor.Wait(queue, 20);
                        quiet = 0;
                        continue;
                    }
                    else if (quiet < 3)
                    {
                        if (quiet == 0)
                            idleHandlers.RemoveAll(h => !h());
                        // threads of the app's own (ThreadPool) may still post: wait a little before calling it idle
                        Monitor.Wait(queue, 30);
                        quiet++;
                        continue;
                    }
                    else
                        return;
                }
                quiet = 0;
                Run(next);
            }
        }

        /// <summary>Runs one message (or input event) on the UI thread; an exception that escapes it goes to
        /// AndroidEnvironment.UnhandledExceptionRaiser and, unhandled, kills the app.</summary>
        public static void Run(Action action)
        {
            // the UI thread is the one that runs the queue (a test may pump from another thread than it started on)
            if (main != null && main.IsPrepared)
                main.Thread = Thread.CurrentThread;
            try
            {
                action();
            }
            catch (Exception e) when (Android.Runtime.AndroidEnvironment.Raise(e))
            {
            }
        }
    }

    public partial class Handler : Java.Lang.Object
    {
        readonly Looper looper;

        public Handler() : this(Looper.MainLooper) { }
        public Handler(Looper looper) { this.looper = looper; }

        public Looper Looper { get { return looper; } }

        public bool Post(Action action) { looper.Post(action); return true; }
        public bool PostDelayed(Action action, long delayMillis) { looper.Post(action, delayMillis); return true; }
        public void RemoveCallbacks(Action action) { looper.RemoveAll(action); }
    }
}
