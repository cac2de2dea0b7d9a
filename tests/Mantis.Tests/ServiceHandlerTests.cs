using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using MantisLib;
using MantisLib.Exceptions;
using MantisLib.ServiceData;
using MantisService;
using Xunit;

namespace Mantis.Tests
{
    [Collection("Mantis")]
    public class ServiceHandlerTests
    {
        private readonly MantisFixture mantis;

        public ServiceHandlerTests(MantisFixture mantis)
        {
            this.mantis = mantis;
            ServiceHandler.ShouldThrowExceptions = true;
            ServiceHandler.SetupConfiguration(mantis.Server.Url);
            ServiceHandler.SetupReporter(MantisFixture.User, "Reporter One", "reporter@localhost", "1", MantisFixture.Password);
            ServiceHandler.SetupRequiredConfiguration("Android 4.4", "212", "Nexus 5", "App", MantisFixture.ProjectId.ToString());
            ServiceHandler.SetupCategory("crash");
            mantis.Server.UploadDelays.Clear();
        }

        // Runs each completion posted to it on a worker, as the phone's UI queue runs them, and keeps what escapes one:
        // on the phone that exception would end the app
        private sealed class PostedCompletions : SynchronizationContext
        {
            public readonly List<Exception> Escaped = new List<Exception>();
            public readonly AutoResetEvent Ran = new AutoResetEvent(false);

            public override void Post(SendOrPostCallback callback, object state)
            {
                ThreadPool.QueueUserWorkItem(_ =>
                {
                    SetSynchronizationContext(this);
                    try { callback(state); }
                    catch (Exception ex) { lock (Escaped) Escaped.Add(ex); }
                    Ran.Set();
                });
            }
        }

        private static MantisAttachment[] TwoAttachments()
        {
            return new[]
            {
                new MantisAttachment { FileName = "log.txt", FileType = SupportedFileTypes.TXT, FileContent = Encoding.UTF8.GetBytes("line one\r\nline two") },
                new MantisAttachment { FileName = "shot.png", FileType = SupportedFileTypes.IMAGE_PNG, FileContent = new byte[] { 137, 80, 78, 71, 0, 255 } },
            };
        }

        private static void AssertStored(Issue issue, string summary, MantisAttachment[] attachments)
        {
            Assert.Equal(summary, issue.Summary);
            Assert.Equal("crash", issue.Category);
            Assert.Equal(MantisFixture.ProjectId, issue.ProjectId);
            Assert.Equal(new[] { 40, 70, 30, 10 }, new[] { issue.Priority, issue.Severity, issue.Status, issue.Reproducibility });
            Assert.Equal(new[] { "Nexus 5", "Android 4.4", "212" }, new[] { issue.Platform, issue.Os, issue.OsBuild });
            Assert.Equal(MantisFixture.User, issue.Reporter.Name);
            Assert.Equal(attachments.Select(a => a.FileName).OrderBy(n => n), issue.Attachments.Select(a => a.FileName).OrderBy(n => n));
            foreach (MantisAttachment attachment in attachments)
            {
                Attachment stored = issue.Attachments.Single(a => a.FileName == attachment.FileName);
                Assert.Equal(attachment.FileContent, stored.Content);
                Assert.Equal(attachment.FileType.TypeString, stored.ContentType);
            }
        }

        [Fact]
        public void Version_and_issue_with_two_attachments()
        {
            Assert.Equal(MantisStore.Version, new ServiceHandler().SVC_MC_Version().Result);

            MantisAttachment[] attachments = TwoAttachments();
            MantisResult result = new ServiceHandler().SVC_MC_IssueAdd("Crash on start", "stack trace attached", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, attachments);

            Assert.Equal(ResultTypes.Ok, result.ResultType);
            Issue issue = mantis.Store.GetIssue(int.Parse(result.Result.Split(' ')[0]));
            Assert.Equal(issue.Id + " att: " + string.Join(",", issue.Attachments.Select(a => a.Id)), result.Result);
            Assert.Equal("stack trace attached", issue.Description);
            AssertStored(issue, "Crash on start", attachments);
        }

        [Fact]
        public void Version_and_issue_with_two_attachments_async()
        {
            MantisResult version = null, added = null;
            ManualResetEvent versionDone = new ManualResetEvent(false), addDone = new ManualResetEvent(false);
            new ServiceHandler().SVC_MC_VersionAsync(r => { version = r; versionDone.Set(); });
            Assert.True(versionDone.WaitOne(20000));
            Assert.Equal(MantisStore.Version, version.Result);

            // the first attachment sent is stored last
            mantis.Server.UploadDelays["shot.png"] = 1500;
            MantisAttachment[] attachments = TwoAttachments();
            new ServiceHandler().SVC_MC_IssueAddAsync("Crash in background", "two files", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, attachments, r => { added = r; addDone.Set(); });
            Assert.True(addDone.WaitOne(20000));

            Assert.Equal(ResultTypes.Ok, added.ResultType);
            Issue issue = mantis.Store.GetIssue(int.Parse(added.Result.Split(' ')[0]));
            AssertStored(issue, "Crash in background", attachments);
            Assert.Equal(issue.Id + " att: " + string.Join(",", attachments.Select(a => issue.Attachments.Single(s => s.FileName == a.FileName).Id)), added.Result);
        }

        [Fact]
        public void A_failed_async_call_comes_to_the_callback_and_throws_on_no_thread()
        {
            ServiceHandler.SetupConfiguration("http://127.0.0.1:" + MantisFixture.FreePort() + "/api/soap/mantisconnect.php");
            PostedCompletions completions = new PostedCompletions();
            MantisResult version = null;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(completions);
            try { new ServiceHandler().SVC_MC_VersionAsync(r => version = r); }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }

            Assert.True(completions.Ran.WaitOne(20000));
            Assert.Equal(ResultTypes.Exception, version.ResultType);
            Assert.Empty(completions.Escaped);
        }

        [Fact]
        public void A_failed_async_add_sends_no_attachment_and_calls_back_its_fault()
        {
            ServiceHandler.SetupCategory("nosuch");
            int before = mantis.Store.Issues.Count;
            MantisResult added = null;
            ManualResetEvent addDone = new ManualResetEvent(false);
            new ServiceHandler().SVC_MC_IssueAddAsync("Crash in an unknown category", "two files", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, TwoAttachments(), r => { added = r; addDone.Set(); });
            Assert.True(addDone.WaitOne(20000));

            Assert.Equal(ResultTypes.Exception, added.ResultType);
            Assert.Contains("Category 'nosuch' not found", added.Result);
            Assert.Equal(before, mantis.Store.Issues.Count);
        }

        [Fact]
        public void An_async_add_without_a_callback_still_sends_the_attachments()
        {
            MantisAttachment[] attachments = TwoAttachments();
            new ServiceHandler().SVC_MC_IssueAddAsync("Crash with no one waiting", "two files", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, attachments, null);

            Issue issue = null;
            for (int i = 0; i < 200 && (issue == null || issue.Attachments.Count < 2); i++)
            {
                Thread.Sleep(50);
                issue = mantis.Store.Issues.FirstOrDefault(s => s.Summary == "Crash with no one waiting");
            }
            Assert.NotNull(issue);
            AssertStored(issue, "Crash with no one waiting", attachments);
        }

        [Fact]
        public void An_async_add_with_a_refused_attachment_calls_back_once_all_are_answered()
        {
            // the last attachment sent is stored last; a second file of the same name is refused
            mantis.Server.UploadDelays["log.txt"] = 1500;
            MantisAttachment[] attachments = TwoAttachments().Concat(TwoAttachments().Skip(1)).ToArray();
            int calls = 0;
            MantisResult added = null;
            ManualResetEvent addDone = new ManualResetEvent(false);
            new ServiceHandler().SVC_MC_IssueAddAsync("Crash with the shot twice", "three files", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, attachments, r => { Interlocked.Increment(ref calls); added = r; addDone.Set(); });
            Assert.True(addDone.WaitOne(20000));

            Assert.Equal(ResultTypes.Exception, added.ResultType);
            Assert.Contains("Duplicate filename", added.Exception.InnerException.Message);
            AssertStored(mantis.Store.Issues.Single(s => s.Summary == "Crash with the shot twice"), "Crash with the shot twice", attachments.Take(2).ToArray());
            Assert.Equal(1, calls);
        }

        [Fact]
        public void Without_a_project_set_up_a_configuration_exception()
        {
            ServiceHandler.Project = null;
            int before = mantis.Store.Issues.Count;
            Assert.Throws<ConfigurationException>(() => new ServiceHandler().SVC_MC_IssueAdd("s", "d", Reproducibilities.N_A,
                Priorities.NORMAL, Status.NEW, Severities.MINOR, null));
            Assert.Throws<ConfigurationException>(() => ServiceHandler.SetupRequiredConfiguration("os", "1", "", "App", "7"));
            Assert.Throws<ConfigurationException>(() => ServiceHandler.SetupReporter("applog", "App Log", "a@b", "13", null));
            Assert.Equal(before, mantis.Store.Issues.Count);
        }

        [Fact]
        public void A_refused_password_throws_or_comes_back_as_the_result()
        {
            ServiceHandler.SetupReporter(MantisFixture.User, "Reporter One", "reporter@localhost", "1", "wrong");
            int before = mantis.Store.Issues.Count;
            SoapException fault = Assert.Throws<SoapException>(() => new ServiceHandler().SVC_MC_IssueAdd("s", "d", Reproducibilities.N_A,
                Priorities.NORMAL, Status.NEW, Severities.MINOR, TwoAttachments()));
            Assert.Contains("Access denied", fault.Message);

            ServiceHandler.ShouldThrowExceptions = false;
            MantisResult result = new ServiceHandler().SVC_MC_IssueAttachmentAdd("1", TwoAttachments()[0]);
            Assert.Equal(ResultTypes.Exception, result.ResultType);
            Assert.Contains("Access denied", result.Result);
            Assert.Equal(before, mantis.Store.Issues.Count);
        }
    }
}
