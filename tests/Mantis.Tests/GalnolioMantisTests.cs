using System;
using System.IO;
using System.Linq;
using System.Text;
using Galnolio.Mantis;
using MantisLib;
using MantisService;
using Xunit;

namespace Mantis.Tests
{
    [Collection("Mantis")]
    public class GalnolioMantisTests : IDisposable
    {
        private readonly MantisFixture mantis;
        private readonly string directory = Path.Combine(Path.GetTempPath(), "mantis-" + Guid.NewGuid().ToString("N"));

        public GalnolioMantisTests(MantisFixture mantis)
        {
            this.mantis = mantis;
            Directory.CreateDirectory(directory);
            ServiceHandler.ShouldThrowExceptions = true;
            ServiceHandler.SetupConfiguration(mantis.Server.Url);
            ServiceHandler.SetupReporter(MantisFixture.User, "Reporter One", "reporter@localhost", "1", MantisFixture.Password);
        }

        public void Dispose()
        {
            Directory.Delete(directory, true);
        }

        private Galnolio.Mantis.Mantis Configure(bool checkpoints)
        {
            Galnolio.Mantis.Mantis log = Galnolio.Mantis.Mantis.Instance;
            log.Config = new Configuration
            {
                OS = "Android 4.4", Build = "212", Platform = "Nexus 5", DeviceID = "device-42", ProjectName = "App",
                ProjectId = MantisFixture.ProjectId.ToString(), DirectoryPath = directory, CheckpointsEnabled = checkpoints,
                LogCategoryName = "applog", ExceptionCategoryName = "crash"
            };
            return log;
        }

        private static Exception Thrown()
        {
            try
            {
                try { throw new InvalidOperationException("inner failure"); }
                catch (Exception ex) { throw new ApplicationException("outer failure", ex); }
            }
            catch (Exception ex) { return ex; }
        }

        private void WriteLogAndStackTrace(Galnolio.Mantis.Mantis log)
        {
            log.BeginLog();
            log.WriteToLog("route loaded");
            log.LogException(Thrown());
            log.EndLog();
        }

        [Fact]
        public void Log_and_stack_trace_are_written_then_published_as_issues()
        {
            Galnolio.Mantis.Mantis log = Configure(true);
            WriteLogAndStackTrace(log);

            string logFile = Path.Combine(directory, "Log-" + log.SessionIdentifier + ".txt");
            string traceFile = Path.Combine(directory, "Stacktrace-" + log.SessionIdentifier + ".txt");
            string logText = File.ReadAllText(logFile), traceText = File.ReadAllText(traceFile);
            Assert.Contains("GalnolioMantisTests WriteLogAndStackTrace route loaded", logText);
            Assert.Contains("Platform: Nexus 5\r\nOS: Android 4.4\r\nBuild: 212\r\nDevice identifier: device-42", traceText);
            Assert.Contains("outer failure", traceText);
            Assert.Contains("inner failure", traceText);

            int before = mantis.Store.Issues.Count;
            log.Publish();

            Assert.Empty(Directory.GetFiles(directory));
            Issue[] sent = mantis.Store.Issues.Skip(before).ToArray();
            Assert.Equal(2, sent.Length);
            Issue logIssue = sent.Single(i => i.Category == "applog"), traceIssue = sent.Single(i => i.Category == "crash");
            Assert.Equal("Log (device-42) - Nexus 5 : App v212", logIssue.Summary);
            Assert.Equal(Path.GetFileName(logFile), logIssue.Attachments.Single().FileName);
            Assert.Equal(logText, Encoding.UTF8.GetString(logIssue.Attachments.Single().Content));
            Assert.Equal("text/plain", logIssue.Attachments.Single().ContentType);
            Assert.Equal(traceText, Encoding.UTF8.GetString(traceIssue.Attachments.Single().Content).TrimStart('\uFEFF'));
            Assert.Equal(new[] { 30, 50, 10, 100 }, new[] { traceIssue.Priority, traceIssue.Severity, traceIssue.Status, traceIssue.Reproducibility });
        }

        [Fact]
        public void With_the_service_down_the_files_stay_for_the_next_publish()
        {
            Galnolio.Mantis.Mantis log = Configure(true);
            WriteLogAndStackTrace(log);
            int before = mantis.Store.Issues.Count;

            ServiceHandler.SetupConfiguration("http://127.0.0.1:" + MantisFixture.FreePort() + "/api/soap/mantisconnect.php");
            log.Publish();
            Assert.Equal(2, Directory.GetFiles(directory).Length);
            Assert.Equal(before, mantis.Store.Issues.Count);

            ServiceHandler.SetupConfiguration(mantis.Server.Url);
            log.Publish();
            Assert.Empty(Directory.GetFiles(directory));
            Assert.Equal(before + 2, mantis.Store.Issues.Count);
        }

        [Fact]
        public void Without_checkpoints_only_the_exception_is_recorded()
        {
            Galnolio.Mantis.Mantis log = Configure(false);
            string session = log.SessionIdentifier;
            WriteLogAndStackTrace(log);

            Assert.Equal(session, log.SessionIdentifier);
            Assert.Equal(new[] { "Stacktrace-" + session + ".txt" }, Directory.GetFiles(directory).Select(Path.GetFileName));
        }
    }
}
