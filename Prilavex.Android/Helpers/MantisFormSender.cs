/*
 * Hands the app's log and crash reports to the Mantis bug tracker through Galnolio.Mantis, in the
 * project named by the application's [MantisReporter] attribute. The log and stack-trace files are
 * kept in the app's mantis folder until Publish sends each as an issue with the file attached.
 */
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Galnolio.Mantis;
using Mono.Android.Crasher.Data;
using Mono.Android.Crasher.Data.Submit;

namespace Prilavex.Android.Helpers
{
	public class MantisFormSender : IReportSender
	{
		public const string LOG_CATEGORY = "Log";
		public const string EXCEPTION_CATEGORY = "Crash";

		public void Initialize(Application application)
		{
			Configure(application);
		}

		/// <summary>Writes the crash's stack trace and publishes it at once.</summary>
		public void Send(ReportData report)
		{
			LogException(report.Exception);
			Publish();
		}

		public static void BeginLog() { Mantis.BeginLog(); }

		// Level 3 names the caller of PrilavexApplication.WriteToLog in the log line.
		public static void WriteToLog(string log) { Mantis.WriteToLog(log, 3); }

		public static void LogException(Exception ex) { Mantis.LogException(ex); }

		public static void FinishLog() { Mantis.EndLog(); }

		public static void Publish() { Mantis.Publish(); }

		static Galnolio.Mantis.Mantis Mantis
		{
			get
			{
				Configure(Application.Context);
				return Galnolio.Mantis.Mantis.Instance;
			}
		}

		/// <summary>Sets up Galnolio.Mantis once, from the application class's [MantisReporter] and the phone.</summary>
		static void Configure(Context application)
		{
			if (Galnolio.Mantis.Mantis.Instance.Config != null)
				return;
			var reporter = (MantisReporterAttribute)Attribute.GetCustomAttribute(application.GetType(), typeof(MantisReporterAttribute));
			if (reporter == null)
				throw new InvalidOperationException("the application class " + application.GetType().FullName + " has no [MantisReporter] attribute");

			string directory = Path.Combine(application.FilesDir.AbsolutePath, "mantis");
			Directory.CreateDirectory(directory);
			Galnolio.Mantis.Mantis.Instance.Config = new Configuration
			{
				OS = "Android " + Build.VERSION.Release,
				Build = application.GetType().Assembly.GetName().Version.ToString(),
				Platform = "Android",
				DeviceID = Build.Model,
				ProjectName = reporter.ProjectName,
				ProjectId = reporter.ProjectId,
				DirectoryPath = directory,
				CheckpointsEnabled = true,
				LogCategoryName = LOG_CATEGORY,
				ExceptionCategoryName = EXCEPTION_CATEGORY
			};
		}
	}
}
