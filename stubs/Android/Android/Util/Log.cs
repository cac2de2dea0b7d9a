// Stand-in of Android.Util.Log: writes to standard error, as logcat would show it.
using System;

namespace Android.Util
{
    public static class Log
    {
        static int Write(string level, string tag, string msg)
        {
            Console.Error.WriteLine(level + "/" + tag + ": " + msg);
            return 0;
        }

        public static int Verbose(string tag, string msg) { return Write("V", tag, msg); }
        public static int Debug(string tag, string msg) { return Write("D", tag, msg); }
        public static int Info(string tag, string msg) { return Write("I", tag, msg); }
        public static int Warn(string tag, string msg) { return Write("W", tag, msg); }
        public static int Error(string tag, string msg) { return Write("E", tag, msg); }
        public static int Verbose(string tag, string format, params object[] args) { return Write("V", tag, string.Format(format, args)); }
    }
}
