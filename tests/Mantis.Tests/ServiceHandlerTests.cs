using System;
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

            Assert.Equal(ResutTypes.Ok, result.ResultType);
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

            MantisAttachment[] attachments = TwoAttachments();
            new ServiceHandler().SVC_MC_IssueAddAsync("Crash in background", "two files", Reproducibilities.ALWAYS,
                Priorities.HIGH, Status.ACKNOWLEDGED, Severities.CRASH, attachments, r => { added = r; addDone.Set(); });
            Assert.True(addDone.WaitOne(20000));

            Assert.Equal(ResutTypes.Ok, added.ResultType);
            Issue issue = mantis.Store.GetIssue(int.Parse(added.Result.Split(' ')[0]));
            // the callback comes with the last attachment sent; the other one may still be on its way
            for (int i = 0; i < 100 && issue.Attachments.Count < 2; i++) Thread.Sleep(50);
            AssertStored(issue, "Crash in background", attachments);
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
            Assert.Equal(ResutTypes.Exception, result.ResultType);
            Assert.Contains("Access denied", result.Result);
            Assert.Equal(before, mantis.Store.Issues.Count);
        }
    }
}
