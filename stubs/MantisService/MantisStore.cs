// Stand-in of a Mantis bug tracker's data: users, projects with categories, members, custom fields and filters,
// issues with their fields, notes and attachments, and the enumerations of a default installation. In memory.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MantisService
{
    public class MantisFault : Exception
    {
        public MantisFault(string message) : base(message) { }
    }

    public class User
    {
        public int Id;
        public string Name, Password, RealName, Email;
    }

    public class Project
    {
        public int Id;
        public string Name, Description = "";
        public bool Enabled = true;
        public int ViewState = 10;
        public List<string> Categories = new List<string>();
        public List<int> Members = new List<int>();
        public Dictionary<int, string> CustomFields = new Dictionary<int, string>();
    }

    public class Filter
    {
        public int Id, ProjectId;
        public string Name, Category;
    }

    public class Note
    {
        public int Id;
        public User Reporter;
        public string Text;
        public DateTime LastModified;
    }

    public class Attachment
    {
        public int Id;
        public string FileName, ContentType;
        public byte[] Content;
    }

    public class Issue
    {
        public int Id, ProjectId;
        public string Summary, Description, StepsToReproduce, Category, Version, Platform, Os, OsBuild;
        public int Priority = 30, Severity = 50, Status = 10, Reproducibility = 70, Resolution = 10, Projection = 10, Eta = 10, ViewState = 10;
        public User Reporter, Handler;
        public DateTime DateSubmitted, LastUpdated;
        public List<Note> Notes = new List<Note>();
        public List<Attachment> Attachments = new List<Attachment>();
        public Dictionary<int, string> CustomFields = new Dictionary<int, string>();
    }

    public class MantisStore
    {
        public const string Version = "1.2.19";

        // The enumerations of a default installation, by the name that mc_enum_get takes
        public static readonly Dictionary<string, KeyValuePair<int, string>[]> Enumerations = new Dictionary<string, KeyValuePair<int, string>[]>
        {
            { "status", E("10:new,20:feedback,30:acknowledged,40:confirmed,50:assigned,80:resolved,90:closed") },
            { "priority", E("10:none,20:low,30:normal,40:high,50:urgent,60:immediate") },
            { "severity", E("10:feature,20:trivial,30:text,40:tweak,50:minor,60:major,70:crash,80:block") },
            { "reproducibility", E("10:always,30:sometimes,50:random,70:have not tried,90:unable to duplicate,100:N/A") },
            { "projection", E("10:none,30:tweak,50:minor fix,70:major rework,90:redesign") },
            { "eta", E("10:none,20:< 1 day,30:2-3 days,40:< 1 week,50:< 1 month,60:> 1 month") },
            { "resolution", E("10:open,20:fixed,30:reopened,40:unable to duplicate,50:not fixable,60:duplicate,70:not a bug,80:suspended,90:wont fix") },
            { "access_levels", E("10:viewer,25:reporter,40:updater,55:developer,70:manager,90:administrator") },
            { "view_state", E("10:public,50:private") },
            { "project_view_state", E("10:public,50:private") },
            { "custom_field_type", E("0:String,1:Numeric,2:Float,3:Enumeration,4:E-mail,5:Checkbox,6:List,7:Multiselection list,8:Date,9:Radio,10:Textarea") },
        };

        private static KeyValuePair<int, string>[] E(string list)
        {
            return list.Split(',').Select(p => p.Split(new[] { ':' }, 2))
                .Select(p => new KeyValuePair<int, string>(int.Parse(p[0]), p[1])).ToArray();
        }

        public readonly object Sync = new object();
        private readonly List<User> users = new List<User>();
        private readonly List<Project> projects = new List<Project>();
        private readonly List<Issue> issues = new List<Issue>();
        private readonly List<Filter> filters = new List<Filter>();
        private int nextId = 1;

        public User AddUser(string name, string password, string realName = null, string email = null)
        {
            lock (Sync)
            {
                User user = new User { Id = nextId++, Name = name, Password = password, RealName = realName ?? name, Email = email ?? name + "@localhost" };
                users.Add(user);
                return user;
            }
        }

        public Project AddProject(int id, string name, params string[] categories)
        {
            lock (Sync)
            {
                Project project = new Project { Id = id, Name = name };
                project.Categories.AddRange(categories);
                projects.Add(project);
                return project;
            }
        }

        public void AddMember(int projectId, string userName)
        {
            lock (Sync) FindProject(projectId).Members.Add(users.First(u => u.Name == userName).Id);
        }

        public int AddCustomField(int projectId, string name)
        {
            lock (Sync)
            {
                int id = nextId++;
                FindProject(projectId).CustomFields[id] = name;
                return id;
            }
        }

        // A saved filter of a project; it selects the project's issues of one category, or all of them
        public int AddFilter(int projectId, string name, string category = null)
        {
            lock (Sync)
            {
                FindProject(projectId);
                Filter filter = new Filter { Id = nextId++, ProjectId = projectId, Name = name, Category = category };
                filters.Add(filter);
                return filter.Id;
            }
        }

        public Note AddNote(int issueId, string userName, string text)
        {
            lock (Sync)
            {
                Note note = new Note { Id = nextId++, Reporter = users.First(u => u.Name == userName), Text = text, LastModified = DateTime.UtcNow };
                FindIssue(issueId).Notes.Add(note);
                return note;
            }
        }

        // The issues held now, for reading back what a client has sent
        public List<Issue> Issues
        {
            get { lock (Sync) return issues.ToList(); }
        }

        public Issue GetIssue(int id)
        {
            lock (Sync) return issues.FirstOrDefault(i => i.Id == id);
        }

        internal List<User> Users { get { return users; } }

        internal User Authenticate(string name, string password)
        {
            User user = users.FirstOrDefault(u => u.Name == name && u.Password == password);
            if (user == null) throw new MantisFault("Access denied");
            return user;
        }

        internal Project FindProject(int id)
        {
            Project project = projects.FirstOrDefault(p => p.Id == id);
            if (project == null) throw new MantisFault("Project '" + id + "' does not exist.");
            return project;
        }

        internal Project AccessibleProject(User user, int id)
        {
            Project project = FindProject(id);
            if (!project.Members.Contains(user.Id)) throw new MantisFault("Access denied");
            return project;
        }

        internal List<Project> ProjectsOf(User user)
        {
            return projects.Where(p => p.Members.Contains(user.Id)).ToList();
        }

        internal Issue FindIssue(int id)
        {
            Issue issue = issues.FirstOrDefault(i => i.Id == id);
            if (issue == null) throw new MantisFault("Issue '" + id + "' does not exist.");
            return issue;
        }

        internal Issue AddIssue(Issue issue)
        {
            issue.Id = nextId++;
            issues.Add(issue);
            return issue;
        }

        internal void DeleteIssue(Issue issue)
        {
            issues.Remove(issue);
        }

        internal Attachment AddAttachment(Issue issue, string fileName, string contentType, byte[] content)
        {
            if (issue.Attachments.Any(a => a.FileName == fileName)) throw new MantisFault("Duplicate filename.");
            Attachment attachment = new Attachment { Id = nextId++, FileName = fileName, ContentType = contentType, Content = content };
            issue.Attachments.Add(attachment);
            return attachment;
        }

        // The issues of a project that a filter selects, newest first, one page of them
        internal List<Issue> FilterIssues(Project project, int filterId, int page, int perPage)
        {
            Filter filter = filters.FirstOrDefault(f => f.Id == filterId && f.ProjectId == project.Id);
            if (filter == null) throw new MantisFault("Filter '" + filterId + "' does not exist.");
            return issues.Where(i => i.ProjectId == project.Id && (filter.Category == null || i.Category == filter.Category))
                .OrderByDescending(i => i.Id).Skip(Math.Max(page - 1, 0) * perPage).Take(perPage).ToList();
        }

        internal static string EnumName(string enumeration, int id)
        {
            return Enumerations[enumeration].Where(p => p.Key == id).Select(p => p.Value).FirstOrDefault();
        }
    }
}
