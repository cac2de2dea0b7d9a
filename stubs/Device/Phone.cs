// The device runner's phone, usable in-process (tests drive the app through it as the console runner does):
// starts the app on the Android stand-in and runs the user's commands, pumping the UI queue until idle after each.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Gms.Maps;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Device
{
    public class Phone
    {
        readonly StringBuilder output = new StringBuilder();
        int soundsShown = Android.Media.MediaPlayer.Played.Count, postsShown = Com.Facebook.Android.Facebook.Posts.Count;
        // pool threads busy without the app (a test host's own)
        int idleBusy = BusyPoolThreads();

        /// <summary>The exception the app died of, or null while it runs.</summary>
        public Exception Crash { get; private set; }
        public Application Application { get; private set; }

        Phone() { }

        /// <summary>Loads the app assembly (its references are looked for beside it) and starts it.</summary>
        public static Phone Start(string appPath)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(appPath));
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            return Start(Assembly.LoadFrom(appPath));
        }

        /// <summary>Starts the app: its [Application] class, then its launcher activity.</summary>
        public static Phone Start(Assembly app)
        {
            var phone = new Phone();
            phone.Guard(() => phone.Application = ActivityThread.Launch(app));
            return phone;
        }

        /// <summary>Runs one command line and returns what it printed.</summary>
        public string Run(string line)
        {
            var parts = line.Trim().Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
                return "";
            if (Crash != null && parts[0] != "screen")
                return "the app has crashed: " + Crash.GetType().Name + ": " + Crash.Message;
            try
            {
                switch (parts[0])
                {
                    case "screen": Print(Screen()); break;
                    case "tap":
                        var t = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (t.Length > 3)
                            Touch(t[1], int.Parse(t[2]), int.Parse(t[3]));
                        else
                            Tap(t[1], t.Length > 2 ? int.Parse(t[2]) : 0);
                        break;
                    case "type": Type(parts[1], parts.Length > 2 ? parts[2] : ""); break;
                    case "item": Item(parts[1], int.Parse(parts[2])); break;
                    case "back": Back(); break;
                    case "dialog": Dialog(parts[1]); break;
                    case "gps":
                        var ll = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        Gps(double.Parse(ll[1], System.Globalization.CultureInfo.InvariantCulture), double.Parse(ll[2], System.Globalization.CultureInfo.InvariantCulture));
                        break;
                    case "marker": Marker(line.Trim().Substring(6).Trim()); break;
                    default: Print("unknown command: " + parts[0]); break;
                }
            }
            catch (Exception e) when (e is ArgumentException || e is IndexOutOfRangeException || e is FormatException || e is InvalidOperationException)
            {
                Print("error: " + e.Message);
            }
            return TakeOutput();
        }

        public string TakeOutput()
        {
            string s = output.ToString().TrimEnd();
            output.Clear();
            return s;
        }

        void Print(string s) { output.AppendLine(s); }

        /// <summary>Runs an action on the UI thread, then the queue until idle; an exception that escapes the
        /// app's code (and the crash reporter) ends the app.</summary>
        void Guard(Action action)
        {
            try
            {
                Looper.Run(action);
                Looper.MainLooper.Pump();
            }
            catch (Exception e)
            {
                Crash = e;
                Print("the app has crashed: " + e.GetType().Name + ": " + e.Message);
                Console.Error.WriteLine("E/AndroidRuntime: FATAL EXCEPTION: main\n" + e);
            }
        }

        public void Pump() { Guard(() => { }); }

        /// <summary>Waits for the work the app queued on background threads (ThreadPool, Task) to finish and post
        /// back: pumps until the queue is idle and no more pool threads are busy than before the app started.</summary>
        public void Settle(int timeoutMillis = 20000)
        {
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMillis);
            for (int quiet = 0; quiet < 3 && DateTime.UtcNow < end && Crash == null; )
            {
                Pump();
                int busy = BusyPoolThreads();
                idleBusy = Math.Min(idleBusy, busy);
                quiet = busy > idleBusy ? 0 : quiet + 1;
                Thread.Sleep(20);
            }
        }

        static int BusyPoolThreads()
        {
            int available, max, io;
            ThreadPool.GetAvailableThreads(out available, out io);
            ThreadPool.GetMaxThreads(out max, out io);
            return max - available;
        }

        #region commands

        public void Tap(string id, int n = 0)
        {
            var v = Find(id, n);
            // the tap goes to the view, or else to the nearest parent that takes clicks
            Guard(() => { for (var t = v; t != null && !t.PerformClick(); t = t.Parent) { } });
        }

        /// <summary>A finger down and up at (x, y) in the view: its touch listener and touch handling get both.</summary>
        public void Touch(string id, int x, int y)
        {
            var v = Find(id, 0);
            Guard(() =>
            {
                long now = Environment.TickCount;
                v.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, x, y, 0));
                v.DispatchTouchEvent(MotionEvent.Obtain(now, now + 100, MotionEventActions.Up, x, y, 0));
            });
        }

        public void Type(string id, string text)
        {
            var v = Find(id, 0) as TextView;
            if (v == null)
                throw new ArgumentException(id + " is not a text field");
            Guard(() => { v.RequestFocus(); v.Text = text; });
        }

        public void Item(string listId, int position)
        {
            var list = Find(listId, 0) as ListView;
            if (list == null)
                throw new ArgumentException(listId + " is not a list");
            if (list.Adapter == null || position < 0 || position >= list.Adapter.Count)
                throw new ArgumentException(listId + " has no row " + position);
            Guard(() => list.PerformItemClick(list.GetChildAt(position - list.FirstVisiblePosition), position, list.Adapter.GetItemId(position)));
        }

        public void Back() { Guard(ActivityThread.Back); }

        public void Dialog(string button)
        {
            var d = ActivityThread.Dialogs.LastOrDefault() as AlertDialog;
            if (d == null)
                throw new InvalidOperationException("no dialog with buttons is open");
            var which = (Android.Content.DialogButtonType)Enum.Parse(typeof(Android.Content.DialogButtonType), button, true);
            if (d.ButtonText(which) == null)
                throw new ArgumentException("the dialog has no " + button + " button");
            Guard(() => d.Press(which));
        }

        public void Gps(double latitude, double longitude)
        {
            Guard(() => Android.Locations.LocationManager.Deliver(latitude, longitude));
        }

        public void Marker(string title)
        {
            foreach (var map in Maps())
            {
                var m = map.Markers.FirstOrDefault(x => x.Visible && x.Title == title);
                if (m != null)
                {
                    Guard(() => map.Tap(m));
                    return;
                }
            }
            throw new ArgumentException("no marker titled " + title);
        }

        #endregion

        #region the screen

        /// <summary>The views of the window in front: the top activity's, and any dialogs and popups over it.</summary>
        public IEnumerable<View> Roots
        {
            get
            {
                var roots = new List<View>();
                if (ActivityThread.Current != null)
                    roots.Add(ActivityThread.Current.Window.DecorView);
                roots.AddRange(ActivityThread.Dialogs.Select(d => d.Window.DecorView));
                lock (PopupWindow.Showing)
                    roots.AddRange(PopupWindow.Showing.Select(p => p.ContentView));
                return roots;
            }
        }

        /// <summary>The visible views, depth first (dialogs last, so they are found first from the end).</summary>
        public IEnumerable<View> Visible()
        {
            var all = new List<View>();
            foreach (var r in Roots)
                Walk(r, v => all.Add(v));
            return all;
        }

        static void Walk(View v, Action<View> visit)
        {
            if (v == null || v.Visibility != ViewStates.Visible)
                return;
            visit(v);
            var g = v as ViewGroup;
            if (g != null)
                for (int i = 0; i < g.ChildCount; i++)
                    Walk(g.GetChildAt(i), visit);
        }

        public static string IdName(View v)
        {
            if (v.Id == 0 || v.Id == -1)
                return null;
            var android = typeof(Android.Resource.Id).GetFields().FirstOrDefault(f => (int)f.GetValue(null) == v.Id);
            return android != null ? "android:" + android.Name.ToLowerInvariant() : Android.Content.Res.Resources.App.NameOf("Id", v.Id);
        }

        /// <summary>The Nth visible view with this id name (or, failing that, with this text).</summary>
        public View Find(string id, int n)
        {
            var views = Visible().ToList();
            var match = views.Where(v => IdName(v) == id).ToList();
            if (match.Count == 0)
                match = views.Where(v => v is TextView && ((TextView)v).Text == id).ToList();
            if (n >= match.Count)
                throw new ArgumentException(match.Count == 0 ? "no view " + id + " on screen" : "only " + match.Count + " views " + id + " on screen");
            return match[n];
        }

        IEnumerable<GoogleMap> Maps() { return Visible().OfType<MapView>().Select(m => m.Map); }

        /// <summary>The window in front as text, once the app's background work is done: each visible view with its
        /// class, id, text and state; list rows; open dialogs and popups; toasts shown, sounds started and Facebook
        /// posts made since the last screen; and the visible markers of maps on screen.</summary>
        public string Screen()
        {
            Settle();
            var sb = new StringBuilder();
            if (Crash != null)
                sb.AppendLine("the app has crashed: " + Crash.GetType().Name + ": " + Crash.Message);
            var a = ActivityThread.Current;
            if (a == null)
                return sb.Append("(no activity)").ToString();
            sb.AppendLine("activity " + a.GetType().Name);
            Dump(a.Window.DecorView, 1, sb);
            foreach (var d in ActivityThread.Dialogs)
            {
                var ad = d as AlertDialog;
                sb.Append("dialog");
                if (d.TitleText != null) sb.Append(" \"" + d.TitleText + "\"");
                if (ad != null)
                {
                    if (ad.MessageText != null) sb.Append(": \"" + ad.MessageText.Replace("\n", "\\n") + "\"");
                    foreach (Android.Content.DialogButtonType b in Enum.GetValues(typeof(Android.Content.DialogButtonType)))
                        if (ad.ButtonText(b) != null) sb.Append(" [" + b.ToString().ToLowerInvariant() + ": " + ad.ButtonText(b) + "]");
                }
                sb.AppendLine();
                Dump(d.Window.DecorView, 1, sb);
            }
            lock (PopupWindow.Showing)
            {
                // the open popups, and those that opened and closed again since the last screen
                foreach (var p in PopupWindow.Showing.Union(PopupWindow.Shown))
                {
                    sb.AppendLine("popup " + p.GetType().Name + (PopupWindow.Showing.Contains(p) ? "" : " (closed)"));
                    Dump(p.ContentView, 1, sb);
                }
                PopupWindow.Shown.Clear();
            }
            lock (Toast.Shown)
            {
                foreach (var t in Toast.Shown)
                    sb.AppendLine("toast \"" + t + "\"");
                Toast.Shown.Clear();
            }
            var played = Android.Media.MediaPlayer.Played;
            lock (played)
                for (; soundsShown < played.Count; soundsShown++)
                    sb.AppendLine("sound " + played[soundsShown]);
            var posts = Com.Facebook.Android.Facebook.Posts;
            lock (posts)
                for (; postsShown < posts.Count; postsShown++)
                    sb.AppendLine("facebook " + posts[postsShown].Key + " " + string.Join(", ", posts[postsShown].Value.KeySet().Select(k => k + "=" + posts[postsShown].Value.GetString(k))));
            foreach (var map in Maps())
            {
                sb.AppendLine("map " + map.CameraPosition);
                foreach (var m in map.Markers.Where(x => x.Visible))
                    sb.AppendLine(string.Format(System.Globalization.CultureInfo.InvariantCulture, "  marker \"{0}\" ({1:0.#####}, {2:0.#####}){3}{4}", m.Title, m.Position.Latitude, m.Position.Longitude,
                        m.Snippet != null ? " \"" + m.Snippet + "\"" : "", m.IsInfoWindowShown ? " [info window]" : ""));
                if (map.Polylines.Count > 0)
                    sb.AppendLine("  polylines " + string.Join(", ", map.Polylines.Select(p => p.Points.Count + " points")));
            }
            return sb.ToString().TrimEnd();
        }

        static void Dump(View v, int depth, StringBuilder sb)
        {
            if (v == null || v.Visibility != ViewStates.Visible)
                return;
            var g = v as ViewGroup;
            bool plain = g != null && IdName(v) == null && !(v is AbsListView) && !(v is TabHost) && !(v is Android.Webkit.WebView) && !v.Selected;
            if (!plain)
            {
                sb.Append(new string(' ', depth * 2)).Append(v.GetType().Name);
                string id = IdName(v);
                if (id != null) sb.Append(" #" + id);
                var t = v as TextView;
                if (t != null && !string.IsNullOrEmpty(t.Text)) sb.Append(" \"" + t.Text.Replace("\n", "\\n") + "\"");
                var c = v as CompoundButton;
                if (c != null) sb.Append(c.Checked ? " [checked]" : " [unchecked]");
                if (v.Selected) sb.Append(" [selected]");
                if (!v.Enabled) sb.Append(" [disabled]");
                var tabs = v as TabHost;
                if (tabs != null && tabs.CurrentTabTag != null) sb.Append(" tab=" + tabs.CurrentTabTag);
                var web = v as Android.Webkit.WebView;
                if (web != null && web.Url != null)
                    sb.Append(" " + web.Url + ": \"" + System.Text.RegularExpressions.Regex.Replace(System.Net.WebUtility.HtmlDecode(
                        System.Text.RegularExpressions.Regex.Replace(web.Html ?? "", "<[^>]*>", " ")), @"\s+", " ").Trim() + "\"");
                sb.AppendLine();
                depth++;
            }
            var list = v as AbsListView;
            if (list != null)
            {
                for (int i = 0; i < list.ChildCount; i++)
                {
                    sb.Append(new string(' ', depth * 2)).AppendLine("row " + (i + list.FirstVisiblePosition));
                    Dump(list.GetChildAt(i), depth + 1, sb);
                }
                return;
            }
            if (g != null)
                for (int i = 0; i < g.ChildCount; i++)
                    Dump(g.GetChildAt(i), depth, sb);
        }

        #endregion
    }
}
