// Stand-in of the crash reporter Mono.Android.Crasher: CrashManager catches an exception that escapes the app's
// UI thread (or any thread), makes a ReportData of it and hands it to each attached IReportSender; the app then
// dies of the exception as it would without the reporter.
using System;
using System.Collections.Generic;
using System.Linq;
using Mono.Android.Crasher.Attributes;
using Mono.Android.Crasher.Data;
using Mono.Android.Crasher.Data.Submit;

namespace Mono.Android.Crasher.Attributes
{
    /// <summary>Marks the application class whose crashes are reported.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class CrasherAttribute : Attribute
    {
    }
}

namespace Mono.Android.Crasher.Data
{
    /// <summary>What is known of one crash.</summary>
    public class ReportData
    {
        public Exception Exception { get; set; }
        public string StackTrace { get; set; }
        public string PackageName { get; set; }
        public string ApplicationClass { get; set; }
        public DateTime CrashDate { get; set; }
        public string AndroidVersion { get; set; }
        public string PhoneModel { get; set; }

        public override string ToString()
        {
            return "PACKAGE_NAME=" + PackageName + "\nAPPLICATION=" + ApplicationClass + "\nANDROID_VERSION=" + AndroidVersion +
                "\nPHONE_MODEL=" + PhoneModel + "\nUSER_CRASH_DATE=" + CrashDate.ToString("o") + "\nSTACK_TRACE=" + StackTrace;
        }
    }
}

namespace Mono.Android.Crasher.Data.Submit
{
    /// <summary>Hands a crash report on (to a server, a file...).</summary>
    public interface IReportSender
    {
        void Initialize(global::Android.App.Application application);
        void Send(ReportData report);
    }
}

namespace Mono.Android.Crasher
{
    public static class CrashManager
    {
        static readonly List<Func<IReportSender>> senders = new List<Func<IReportSender>>();
        static global::Android.App.Application app;

        /// <summary>Starts catching the crashes of the application, whose class must carry [Crasher].</summary>
        public static void Initialize(global::Android.App.Application application)
        {
            if (application == null)
                throw new ArgumentNullException("application");
            if (!application.GetType().IsDefined(typeof(CrasherAttribute), true))
                throw new InvalidOperationException("the application class " + application.GetType().FullName + " has no [Crasher] attribute");
            if (app == null)
            {
                global::Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (s, e) => Report(e.Exception);
                AppDomain.CurrentDomain.UnhandledException += (s, e) => Report(e.ExceptionObject as Exception);
            }
            app = application;
            senders.Clear();
        }

        /// <summary>Adds a sender; a new one is made from the factory for each crash.</summary>
        public static void AttachSender(Func<IReportSender> factory)
        {
            if (app == null)
                throw new InvalidOperationException("CrashManager.Initialize must be called first");
            senders.Add(factory);
        }

        /// <summary>Builds the report of an exception and hands it to each sender; a sender that fails is skipped.</summary>
        public static void Report(Exception exception)
        {
            if (app == null || exception == null)
                return;
            var report = new ReportData
            {
                Exception = exception,
                StackTrace = exception.ToString(),
                PackageName = app.PackageName,
                ApplicationClass = app.GetType().FullName,
                CrashDate = DateTime.Now,
                AndroidVersion = global::Android.OS.Build.VERSION.Release,
                PhoneModel = global::Android.OS.Build.Model,
            };
            foreach (var factory in senders.ToList())
            {
                try
                {
                    var sender = factory();
                    sender.Initialize(app);
                    sender.Send(report);
                }
                catch (Exception e)
                {
                    global::Android.Util.Log.Error("CrashManager", "report sender failed: " + e.Message);
                }
            }
        }
    }
}
