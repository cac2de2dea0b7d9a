// Stand-in of the MantisConnect SOAP service of a Mantis bug tracker: SOAP 1.1 RPC/encoded over HTTP on 127.0.0.1
// (requests with multi-ref href/id elements and base64 content), for the operations that MantisLib calls, on a MantisStore.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace MantisService
{
    public sealed class MantisServer : IDisposable
    {
        static readonly XNamespace Env = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Enc = "http://schemas.xmlsoap.org/soap/encoding/";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Tns = "http://futureware.biz/mantisconnect";

        // The mc_enum_* operations and the enumeration each one lists
        static readonly Dictionary<string, string> EnumOperations = new Dictionary<string, string>
        {
            { "mc_enum_status", "status" }, { "mc_enum_priorities", "priority" }, { "mc_enum_severities", "severity" },
            { "mc_enum_reproducibilities", "reproducibility" }, { "mc_enum_projections", "projection" }, { "mc_enum_etas", "eta" },
            { "mc_enum_resolutions", "resolution" }, { "mc_enum_access_levels", "access_levels" }, { "mc_enum_view_states", "view_state" },
            { "mc_enum_custom_field_types", "custom_field_type" },
        };

        private readonly HttpListener listener = new HttpListener();
        private XElement body;

        public MantisStore Store { get; private set; }
        // Attachment uploads taken in late, by file name, in milliseconds: a large file reaches a real Mantis after the small
        // ones sent with it
        public readonly Dictionary<string, int> UploadDelays = new Dictionary<string, int>();
        public int Port { get; private set; }
        public string Url { get { return "http://127.0.0.1:" + Port + "/api/soap/mantisconnect.php"; } }

        private MantisServer(int port, MantisStore store)
        {
            Port = port;
            Store = store;
        }

        public static MantisServer Start(int port, MantisStore store = null)
        {
            MantisServer server = new MantisServer(port, store ?? new MantisStore());
            server.listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.listener.Start();
            new Thread(server.Listen) { IsBackground = true }.Start();
            return server;
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Handle(context));
            }
        }

        private void Handle(HttpListenerContext context)
        {
            string response;
            try
            {
                XDocument request = XDocument.Load(context.Request.InputStream);
                XElement requestBody = request.Root.Element(Env + "Body");
                XElement operation = requestBody.Elements().First();
                int delay;
                if (operation.Name.LocalName == "mc_issue_attachment_add" && UploadDelays.TryGetValue((string)operation.Element("name") ?? "", out delay))
                    Thread.Sleep(delay);
                XElement result;
                lock (Store.Sync)
                {
                    body = requestBody;
                    result = Call(operation.Name.LocalName, operation);
                }
                response = Envelope(new XElement(Tns + (operation.Name.LocalName + "Response"), result));
                context.Response.StatusCode = 200;
            }
            catch (Exception ex)
            {
                response = Envelope(new XElement(Env + "Fault",
                    new XElement("faultcode", ex is MantisFault ? "SOAP-ENV:Client" : "SOAP-ENV:Server"),
                    new XElement("faultstring", ex.Message), new XElement("detail", ex.Message)));
                context.Response.StatusCode = 500;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(response);
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Envelope(XElement content)
        {
            XElement envelope = new XElement(Env + "Envelope",
                new XAttribute(XNamespace.Xmlns + "SOAP-ENV", Env), new XAttribute(XNamespace.Xmlns + "SOAP-ENC", Enc),
                new XAttribute(XNamespace.Xmlns + "xsi", Xsi), new XAttribute(XNamespace.Xmlns + "xsd", "http://www.w3.org/2001/XMLSchema"),
                new XAttribute(XNamespace.Xmlns + "ns1", Tns),
                new XElement(Env + "Body", new XAttribute(Env + "encodingStyle", Enc), content));
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting);
        }

        #region Operations

        private XElement Call(string name, XElement op)
        {
            if (name == "mc_version") return Value("return", "string", MantisStore.Version);
            User user = Store.Authenticate(Text(op, "username"), Text(op, "password"));
            if (EnumOperations.ContainsKey(name))
            {
                return Array("return", "ObjectRef", MantisStore.Enumerations[EnumOperations[name]].Select(p => Ref("item", p.Key, p.Value)));
            }
            switch (name)
            {
                case "mc_enum_get":
                    KeyValuePair<int, string>[] values;
                    if (!MantisStore.Enumerations.TryGetValue(Text(op, "enumeration") ?? "", out values)) throw new MantisFault("Unknown enumeration.");
                    XElement list = new XElement("enum", values.Select(p => new XElement("item", new XElement("id", p.Key), new XElement("name", p.Value))));
                    return Value("return", "string", list.ToString(SaveOptions.DisableFormatting));
                case "mc_projects_get_user_accessible":
                    return Array("return", "ProjectData", Store.ProjectsOf(user).Select(ProjectData));
                case "mc_project_get_users":
                    Project project = Store.AccessibleProject(user, Int(op, "project_id"));
                    return Array("return", "UserData", Store.Users.Where(u => project.Members.Contains(u.Id)).Select(u => Struct("item", "UserData",
                        Value("id", "int", u.Id), Value("name", "string", u.Name), Value("email", "string", u.Email), Value("source", "string", "mantis"))));
                case "mc_user_profiles_get_all":
                    return Array("return", "UserProfileData", Store.Users.Select(u => Struct("item", "UserProfileData",
                        Value("id", "int", u.Id), Value("real_name", "string", u.RealName))));
                case "mc_issue_add":
                    return Value("return", "integer", AddIssue(user, Child(op, "issue")).Id);
                case "mc_issue_update":
                    Issue updated = Store.FindIssue(int.Parse(Text(op, "issueId")));
                    Apply(updated, Child(op, "issue"), Store.AccessibleProject(user, updated.ProjectId));
                    return Value("return", "boolean", true);
                case "mc_issue_delete":
                    Issue deleted = Store.FindIssue(Int(op, "issue_id"));
                    Store.AccessibleProject(user, deleted.ProjectId);
                    Store.DeleteIssue(deleted);
                    return Value("return", "boolean", true);
                case "mc_issue_attachment_add":
                    Issue issue = Store.FindIssue(Int(op, "issue_id"));
                    Store.AccessibleProject(user, issue.ProjectId);
                    byte[] content = Convert.FromBase64String(Text(op, "content") ?? "");
                    return Value("return", "integer", Store.AddAttachment(issue, Text(op, "name"), Text(op, "file_type"), content).Id);
                case "mc_filter_get_issue_headers":
                case "mc_filter_get_issues":
                    List<Issue> found = Store.FilterIssues(Store.AccessibleProject(user, Int(op, "project_id")),
                        Int(op, "filter_id"), Int(op, "page_number"), Int(op, "per_page"));
                    if (name == "mc_filter_get_issues") return Array("return", "IssueData", found.Select(IssueData));
                    return Array("return", "IssueHeaderData", found.Select(i => Struct("item", "IssueHeaderData",
                        Value("id", "int", i.Id), Value("summary", "string", i.Summary))));
            }
            throw new MantisFault("Operation '" + name + "' is not supported.");
        }

        private Issue AddIssue(User user, XElement data)
        {
            XElement projectRef = Child(data, "project");
            if (projectRef == null) throw new MantisFault("Project not specified.");
            string projectId = Text(projectRef, "id");
            Project project = projectId != null ? Store.AccessibleProject(user, int.Parse(projectId))
                : Store.ProjectsOf(user).FirstOrDefault(p => p.Name == Text(projectRef, "name"));
            if (project == null) throw new MantisFault("Project '" + Text(projectRef, "name") + "' does not exist.");
            Issue issue = new Issue { ProjectId = project.Id, Reporter = user, DateSubmitted = DateTime.UtcNow };
            Apply(issue, data, project);
            if (string.IsNullOrEmpty(issue.Summary)) throw new MantisFault("Mandatory field 'summary' is missing.");
            if (issue.Category == null) throw new MantisFault("Mandatory field 'category' is missing.");
            return Store.AddIssue(issue);
        }

        // Sets each field that the issue data holds
        private void Apply(Issue issue, XElement data, Project project)
        {
            issue.Summary = Text(data, "summary") ?? issue.Summary;
            issue.Description = Text(data, "description") ?? issue.Description;
            issue.StepsToReproduce = Text(data, "steps_to_reproduce") ?? issue.StepsToReproduce;
            issue.Version = Text(data, "version") ?? issue.Version;
            issue.Platform = Text(data, "platform") ?? issue.Platform;
            issue.Os = Text(data, "os") ?? issue.Os;
            issue.OsBuild = Text(data, "os_build") ?? issue.OsBuild;
            string category = Text(data, "category");
            if (category != null)
            {
                if (!project.Categories.Contains(category)) throw new MantisFault("Category '" + category + "' not found for project '" + project.Name + "'.");
                issue.Category = category;
            }
            issue.Priority = EnumRef(data, "priority", "priority", issue.Priority);
            issue.Severity = EnumRef(data, "severity", "severity", issue.Severity);
            issue.Status = EnumRef(data, "status", "status", issue.Status);
            issue.Reproducibility = EnumRef(data, "reproducibility", "reproducibility", issue.Reproducibility);
            issue.Resolution = EnumRef(data, "resolution", "resolution", issue.Resolution);
            issue.Projection = EnumRef(data, "projection", "projection", issue.Projection);
            issue.Eta = EnumRef(data, "eta", "eta", issue.Eta);
            issue.ViewState = EnumRef(data, "view_state", "view_state", issue.ViewState);
            XElement handler = Child(data, "handler");
            if (handler != null)
            {
                issue.Handler = Store.Users.FirstOrDefault(u => u.Name == Text(handler, "name") || u.Id.ToString() == Text(handler, "id"));
                if (issue.Handler == null) throw new MantisFault("Handler does not exist.");
            }
            XElement fields = Child(data, "custom_fields");
            if (fields != null)
            {
                foreach (XElement field in Items(fields))
                {
                    int fieldId = int.Parse(Text(Child(field, "field"), "id"));
                    if (!project.CustomFields.ContainsKey(fieldId)) throw new MantisFault("Custom field '" + fieldId + "' not linked to the project.");
                    issue.CustomFields[fieldId] = Text(field, "value");
                }
            }
            issue.LastUpdated = DateTime.UtcNow;
        }

        // An enumeration value given by id, or else by name
        private int EnumRef(XElement data, string member, string enumeration, int current)
        {
            XElement reference = Child(data, member);
            if (reference == null) return current;
            string id = Text(reference, "id"), name = Text(reference, "name");
            foreach (KeyValuePair<int, string> pair in MantisStore.Enumerations[enumeration])
            {
                if (id != null ? pair.Key.ToString() == id : pair.Value == name) return pair.Key;
            }
            throw new MantisFault("Invalid " + member + " '" + (id ?? name) + "'.");
        }

        #endregion

        #region Reading the encoded request

        // Follows a multi-ref href to the element that holds the value
        private XElement Deref(XElement element)
        {
            XAttribute href = element == null ? null : element.Attribute("href");
            if (href == null) return element;
            string id = href.Value.TrimStart('#');
            return Deref(body.Elements().First(e => (string)e.Attribute("id") == id));
        }

        private XElement Child(XElement parent, string name)
        {
            XElement child = Deref(parent.Elements().FirstOrDefault(e => e.Name.LocalName == name));
            return child == null || (string)child.Attribute(Xsi + "nil") == "true" ? null : child;
        }

        private string Text(XElement parent, string name)
        {
            XElement child = Child(parent, name);
            return child == null ? null : child.Value;
        }

        private int Int(XElement parent, string name)
        {
            return int.Parse(Text(parent, name) ?? "0", CultureInfo.InvariantCulture);
        }

        private IEnumerable<XElement> Items(XElement array)
        {
            return array.Elements().Select(Deref);
        }

        #endregion

        #region Writing the encoded response

        private static XElement Value(string name, string type, object value)
        {
            string text = value is bool ? value.ToString().ToLowerInvariant()
                : value is DateTime ? ((DateTime)value).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture)
                : Convert.ToString(value, CultureInfo.InvariantCulture);
            return value == null ? null : new XElement(name, new XAttribute(Xsi + "type", "xsd:" + type), text);
        }

        private static XElement Struct(string name, string type, params object[] members)
        {
            return new XElement(name, new XAttribute(Xsi + "type", "ns1:" + type), members);
        }

        private static XElement Array(string name, string itemType, IEnumerable<XElement> items)
        {
            List<XElement> list = items.ToList();
            return new XElement(name, new XAttribute(Xsi + "type", "SOAP-ENC:Array"),
                new XAttribute(Enc + "arrayType", (itemType == "string" ? "xsd:" : "ns1:") + itemType + "[" + list.Count + "]"), list);
        }

        private static XElement Ref(string name, int id, string value)
        {
            return Struct(name, "ObjectRef", Value("id", "integer", id), Value("name", "string", value));
        }

        private static XElement EnumRef(string name, string enumeration, int id)
        {
            return Ref(name, id, MantisStore.EnumName(enumeration, id));
        }

        private static XElement Account(string name, User user)
        {
            return user == null ? null : Struct(name, "AccountData", Value("id", "integer", user.Id), Value("name", "string", user.Name),
                Value("real_name", "string", user.RealName), Value("email", "string", user.Email));
        }

        private static XElement ProjectData(Project project)
        {
            return Struct("item", "ProjectData", Value("id", "int", project.Id), Value("name", "string", project.Name),
                Value("description", "string", project.Description), Value("enabled", "boolean", project.Enabled),
                EnumRef("view_state", "project_view_state", project.ViewState),
                Array("category", "string", project.Categories.Select(c => Value("item", "string", c))),
                Array("custom_fields", "ProjectCustomFieldData", project.CustomFields.Select(f => Struct("item", "ProjectCustomFieldData", Ref("field", f.Key, f.Value)))));
        }

        private XElement IssueData(Issue issue)
        {
            Project project = Store.FindProject(issue.ProjectId);
            return Struct("item", "IssueData", Value("id", "int", issue.Id), Ref("project", project.Id, project.Name),
                Value("category", "string", issue.Category), Value("summary", "string", issue.Summary),
                Value("description", "string", issue.Description), Value("steps_to_reproduce", "string", issue.StepsToReproduce),
                Value("version", "string", issue.Version), Value("platform", "string", issue.Platform), Value("os", "string", issue.Os),
                Value("os_build", "string", issue.OsBuild), EnumRef("priority", "priority", issue.Priority),
                EnumRef("severity", "severity", issue.Severity), EnumRef("status", "status", issue.Status),
                EnumRef("reproducibility", "reproducibility", issue.Reproducibility), EnumRef("resolution", "resolution", issue.Resolution),
                EnumRef("projection", "projection", issue.Projection), EnumRef("eta", "eta", issue.Eta),
                EnumRef("view_state", "view_state", issue.ViewState), Account("reporter", issue.Reporter), Account("handler", issue.Handler),
                Value("date_submitted", "dateTime", issue.DateSubmitted),
                Array("attachments", "AttachmentData", issue.Attachments.Select(Attachment)),
                Array("notes", "IssueNoteData", issue.Notes.Select(n => Struct("item", "IssueNoteData", Value("id", "int", n.Id),
                    Account("reporter", n.Reporter), Value("text", "string", n.Text),
                    Value("last_modified", "string", (long)(n.LastModified - new DateTime(1970, 1, 1)).TotalSeconds)))),
                Array("custom_fields", "CustomsFieldsData", issue.CustomFields.Select(f => Struct("item", "CustomsFieldsData",
                    Ref("field", f.Key, project.CustomFields[f.Key]), Value("value", "string", f.Value)))));
        }

        private static XElement Attachment(Attachment attachment)
        {
            return Struct("item", "AttachmentData", Value("id", "integer", attachment.Id),
                Value("filename", "string", attachment.FileName), Value("content_type", "string", attachment.ContentType),
                Value("content", "string", Convert.ToBase64String(attachment.Content)));
        }

        #endregion
    }
}
