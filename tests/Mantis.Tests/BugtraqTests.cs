using System;
using System.Linq;
using MantisLib;
using MantisLib.CustomFields;
using MantisLib.Filters;
using MantisLib.Lookups;
using MantisLib.Notes;
using MantisLib.PrimaryIssues;
using MantisService;
using Xunit;

namespace Mantis.Tests
{
    [Collection("Mantis")]
    public class BugtraqTests
    {
        private readonly MantisFixture mantis;

        public BugtraqTests(MantisFixture mantis)
        {
            this.mantis = mantis;
        }

        private MantisAccountInformation LogOn(int filterId)
        {
            MantisAccountInformation account = new MantisAccountInformation { Username = MantisFixture.User, Password = MantisFixture.Password };
            Bugtraq.LoginAccount(account, true);
            MantisFilter filter = new MantisFilter { Id = filterId };
            account.SelectedProject.Filters.Add(filter);
            account.SelectedProject.SelFilter = filter;
            return account;
        }

        [Fact]
        public void Log_on_lists_the_accessible_projects()
        {
            MantisAccountInformation account = new MantisAccountInformation { Username = MantisFixture.User, Password = MantisFixture.Password };
            Bugtraq.LoginAccount(account, true);

            Assert.Equal(Enums.LOGIN_STATUS.SUCCESS, account.LogOnStatus);
            Assert.Equal(new[] { "App" }, account.Projects.Select(p => p.Name));
            Assert.Same(account.Projects[0], account.SelectedProject);
            Assert.Equal(MantisFixture.ProjectId, account.SelectedProject.Id);
            Assert.True(account.SelectedProject.IssuesEnabled);
            Assert.Equal("public", account.SelectedProject.ViewStatus);
            Assert.Equal(new[] { "applog", "crash" }, account.SelectedProject.Categories.Select(c => c.Name));
            Assert.Equal("Device", account.SelectedProject.CustomFields.Single().Name);
            Assert.Equal(MantisStore.Version.Substring(1), account.MantisVersion);
            Assert.Equal("Multiselection list", account.CustomFields[7]);
        }

        [Fact]
        public void Log_on_with_a_wrong_password_fails()
        {
            MantisAccountInformation account = new MantisAccountInformation { Username = MantisFixture.User, Password = "wrong" };
            Bugtraq.LoginAccount(account, true);
            Assert.Equal(Enums.LOGIN_STATUS.FAILED, account.LogOnStatus);
            Assert.Null(account.Projects);
        }

        [Fact]
        public void A_filter_reads_issue_headers_and_issues()
        {
            MantisAccountInformation account = LogOn(mantis.FilterCrash);
            MantisPrimaryIssue created = Bugtraq.CreatePrimaryIssue(0, "Map freezes", "after zoom", "zoom twice", "crash", "50");
            created.IsCreate = true;
            created.Project = account.SelectedProject;
            created.CustomFields.Add(new MantisCustomField { Id = mantis.CustomField.ToString(), Value = "Nexus 5" });
            Bugtraq.CreateOrUpdateIssues(account, created);
            Issue stored = mantis.Store.Issues.Last();
            mantis.Store.AddNote(stored.Id, MantisFixture.User, "seen again");
            stored.Attachments.Add(new Attachment { Id = 999, FileName = "a.bin", Content = new byte[] { 1, 2, 3 } });
            Assert.Equal(stored.Id, account.SelectedProject.SelFilter.Issues.Single(i => i.Summary == "Map freezes").ID);

            Bugtraq.ReadIssuesByFilter(account, true);
            Assert.Equal(stored.Id, account.SelectedProject.SelFilter.Issues.Single(i => i.Summary == "Map freezes").ID);

            Bugtraq.ReadIssuesByFilter(account, false);
            MantisPrimaryIssue read = account.SelectedProject.SelFilter.Issues.Single(i => i.ID == stored.Id);
            Assert.All(account.SelectedProject.SelFilter.Issues, i => Assert.Equal("crash", i.Category));
            Assert.Equal(new[] { "50", "50", "10", "10" }, new[] { read.Priority, read.Severity, read.Status, read.Resolution });
            Assert.Equal("Nexus 5", read.CustomFields.Single().Value);
            Assert.Equal("Device", read.CustomFields.Single().Name);
            Assert.Equal("AQID", read.Attachments.Single().Base64data);
            CreateMantisNote note = read.Notes.Single();
            Assert.Equal("seen again", note.Note);
            Assert.Equal(MantisFixture.User, note.Source);
            Assert.InRange(note.TimeDate, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void An_issue_is_created_updated_and_deleted()
        {
            MantisAccountInformation account = LogOn(mantis.FilterAll);
            MantisPrimaryIssue issue = Bugtraq.CreatePrimaryIssue(0, "Wrong distance", "shows miles", "open a route", "applog", "20");
            issue.IsCreate = true;
            issue.Project = account.SelectedProject;
            Bugtraq.CreateOrUpdateIssues(account, issue);

            MantisPrimaryIssue listed = account.SelectedProject.SelFilter.Issues.Single(i => i.Summary == "Wrong distance");
            Issue stored = mantis.Store.GetIssue(listed.ID);
            Assert.Equal(new object[] { "shows miles", "applog", 20 }, new object[] { stored.Description, stored.Category, stored.Priority });

            listed.Summary = "Wrong distance unit";
            listed.Status = "80";
            Bugtraq.CreateOrUpdateIssues(account, listed);
            Assert.Equal("Wrong distance unit", stored.Summary);
            Assert.Equal(80, stored.Status);
            Assert.Equal(new[] { "shows miles", "open a route" }, new[] { stored.Description, stored.StepsToReproduce });
            MantisPrimaryIssue reread = account.SelectedProject.SelFilter.Issues.Single(i => i.ID == listed.ID);
            Assert.Equal(new[] { "Wrong distance unit", "80", "shows miles", "open a route" }, new[] { reread.Summary, reread.Status, reread.Description, reread.Steps_To_Reproduce });

            Bugtraq.DeleteIssue(account, listed.ID.ToString());
            Assert.Null(mantis.Store.GetIssue(listed.ID));
        }

        [Fact]
        public void Lookup_tables_are_read_from_the_service()
        {
            MantisAccountInformation account = LogOn(mantis.FilterAll);
            MantisLookup lookups = new MantisLookup();
            Bugtraq.ReadMasterLookupsFromService(account, lookups);

            Assert.Equal("crash", lookups.Severities[70]);
            Assert.Equal("urgent", lookups.Priorities[50]);
            Assert.Equal("resolved", lookups.States[80]);
            Assert.Equal("N/A", lookups.Reproducibilities[100]);
            Assert.Equal(new[] { "fixed", "private", "minor fix", "< 1 week" },
                new[] { lookups.Resolutions[20], lookups.ViewStates[50], lookups.Projections[50], lookups.ETAs[40] });
            Assert.Equal(MantisFixture.User, account.SelectedProject.Users.Single().UserName);
            Assert.Equal("Reporter One", lookups.Users.Values.First());

            MantisPrimaryIssue issue = Bugtraq.CreatePrimaryIssue(1, "s", "d", "", "crash", "40");
            issue.Severity = "70";
            Bugtraq.AssignValueByInternalId(issue, lookups);
            Assert.Equal(new[] { "high", "crash" }, new[] { issue.PriorityString, issue.SeverityString });
            issue.PriorityString = "Urgent";
            Bugtraq.AssignInternalIdByValue(issue, lookups);
            Assert.Equal("50", issue.Priority);

            MantisLookup enums = new MantisLookup();
            enums.ReadMantisLookups(account);
            Assert.Equal(lookups.Priorities, enums.Priorities);
            Assert.Equal(lookups.Severities, enums.Severities);
            Assert.Equal(new[] { "viewer", "administrator" }, new[] { enums.AccessLevels[10], enums.AccessLevels[90] });
        }
    }
}
