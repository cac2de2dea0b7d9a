/*
 * Sends issues and attachments to a Mantis SOAP service through the MantisConnect proxy, in both
 * blocking and event-based forms. The connection, the reporter credentials and the issue settings
 * live in static fields that every instance shares, and the Setup methods fill them. The issue
 * methods read these settings through properties that throw ConfigurationException until
 * SetupRequiredConfiguration has run. Each call opens its own proxy and wraps its outcome in a
 * MantisResult; the blocking methods also rethrow failures through ThrowException, while the async
 * methods pass the result to a callback from the proxy's completed event.
 */
using System;
using System.Collections.Generic;
using MantisLib.ServiceData;
using MantisLib.MantisService;
using MantisLib.Exceptions;

namespace MantisLib
{
    public class ServiceHandler
    {

        #region Fields


        /// <summary>
        /// Only the blocking methods read this flag; when it is false they return a MantisResult
        /// with ResultType Exception instead of throwing, and the async callbacks never consult it.
        /// </summary>
        public static bool ShouldThrowExceptions=true;
        #region Service Settings
        /// <summary>
        /// The default reporter attached to every new issue, until SetupReporter replaces it along
        /// with the login name and password.
        /// </summary>
        private static AccountData REPORTER = new AccountData() { email = "applog@mantis.example", name = "applog", id = "13", real_name = "applog" };
        /// <summary>
        /// These issue settings stay null until SetupRequiredConfiguration or the property setters
        /// assign them, and the getters below refuse null or empty values.
        /// </summary>
        private static string _Projectname = null;
        private static string _Platform = null;
        private static string _OS = null;
        private static string _Build = null;
        private static ObjectRef _Project = null;
        /// <summary>
        /// The login sent with every proxy call that takes credentials; SetupReporter overwrites
        /// both the name and the password.
        /// </summary>
        private static string SVC_USERNAME = "applog";
        private static string SVC_PASSWORD = "YOUR_PASSWORD";
        /// <summary>
        /// The MANTIS_SOAP_URL environment variable takes priority over the built-in default, and
        /// SetupConfiguration can replace either later; each proxy is built from whatever value is
        /// current when the call starts.
        /// </summary>
        private static string SVC_URL = Environment.GetEnvironmentVariable("MANTIS_SOAP_URL") ?? "http://mantis.example/api/soap/mantisconnect.php";//Service url
        /// <summary>
        /// The category string copied into every new issue; SetupCategory can change it without any
        /// check.
        /// </summary>
        private static string ProjectCategory = "applog";
        #endregion Service Settings

        #region Issue Settings
        /// <summary>
        /// The getter throws ConfigurationException on null or empty, so a read before setup fails
        /// at once; the setter accepts anything, including an empty string that will fail on the
        /// next read. Platform, OS and Build follow the same pattern.
        /// </summary>
        public static string ProjectName
        {
            get
            {
                if (string.IsNullOrEmpty(_Projectname)) throw new MantisLib.Exceptions.ConfigurationException("Project name is not specified");
                return _Projectname;
            }
            set { _Projectname = value; }
        }
        public static string Platform
        {
            get
            {
                if (string.IsNullOrEmpty(_Platform)) throw new MantisLib.Exceptions.ConfigurationException("Platform is not specified");
                return _Platform;
            }
            set { _Platform = value; }
        }
        public static string OS
        {
            get
            {
                if (string.IsNullOrEmpty(_OS)) throw new MantisLib.Exceptions.ConfigurationException("OS is not specified");
                return _OS;
            }
            set { _OS = value; }
        }
        public static string Build
        {
            get
            {
                if (string.IsNullOrEmpty(_Build)) throw new MantisLib.Exceptions.ConfigurationException("Build is not specified");
                return _Build;
            }
            set { _Build = value; }
        }
        /// <summary>
        /// Unlike the string settings, this getter rejects only null, and the ObjectRef is used as
        /// given for the issue's project.
        /// </summary>
        public static ObjectRef Project
        {
            get
            {
                if (_Project == null) throw new MantisLib.Exceptions.ConfigurationException("Version is not specified");
                return _Project;
            }
            set { _Project = value; }
        }
        #endregion Issue Settings

        #endregion Fields

        #region Setup
        /// <summary>
        /// Stores the service URL with no check; it takes effect for calls started afterwards,
        /// because each method builds a new proxy from SVC_URL.
        /// </summary>
        public static void SetupConfiguration(string serviceUrl)
        {
            SVC_URL = serviceUrl;
        }

        /// <summary>
        /// All five values must be non-empty; otherwise nothing changes and ConfigurationException
        /// is thrown. On success the name also becomes the login, keeping the reporter and the
        /// credentials in step, and the password is kept only as a credential, not in the
        /// AccountData.
        /// </summary>
        public static void SetupReporter(string name, string realName, string email, string id, string password)
        {
            if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(realName) && !string.IsNullOrEmpty(email) && !string.IsNullOrEmpty(id) && !string.IsNullOrEmpty(password))
            {
                REPORTER = new AccountData() { name = name, real_name = realName, email = email, id = id };
                SVC_USERNAME = name;
                SVC_PASSWORD = password;
            }
            else
            {
                throw new MantisLib.Exceptions.ConfigurationException("Must specify all parameters");
            }
        }

        /// <summary>
        /// The check runs before any assignment, so either all five values are stored or a missing
        /// one throws ConfigurationException and leaves the earlier settings untouched. projectName
        /// is used both for ProjectName and as the name of the Project reference built with
        /// projectId.
        /// </summary>
        public static void SetupRequiredConfiguration(string os, string build, string platform, string projectName, string projectId)
        {
            if (!string.IsNullOrEmpty(os) && !string.IsNullOrEmpty(build) && !string.IsNullOrEmpty(platform) && !string.IsNullOrEmpty(projectId) && !string.IsNullOrEmpty(projectName))
            {
                OS = os;
                Build = build;
                Platform = platform;
                ProjectName = projectName;
                Project = new ObjectRef() { id = projectId, name = projectName };
            }
            else
            {
                throw new MantisLib.Exceptions.ConfigurationException("Must specify all parameters");
            }
        }
        /// <summary>
        /// Call this before adding issues; null or empty values are stored as given.
        /// </summary>
        public static void SetupCategory(string catName)
        {
            ProjectCategory = catName;
        }
        #endregion Setup

        #region Service Methods

        #region MC_Version

        /// <summary>
        /// Returns at once. The handler below runs when the proxy raises mc_versionCompleted and
        /// passes the callback one MantisResult: Ok with the version text, or Exception with the
        /// error message.
        /// </summary>
        public void SVC_MC_VersionAsync(Action<MantisResult> callback)
        {
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                svc.mc_versionCompleted += delegate(object s, mc_versionCompletedEventArgs e)
                {
                    MantisResult result = new MantisResult();
                    // The try guards the filling of the result, so a failure there still reaches
                    // the callback as an Exception result.
                    try
                    {
                        if (e.Error == null)
                        {
                            result.ResultType = ResultTypes.Ok;
                            result.Result = e.Result;
                            result.UserState = e.UserState;
                        }
                        else
                        {
                            result.ResultType = ResultTypes.Exception;
                            result.UserState = e.UserState;
                            result.Result = e.Error.Message;
                            result.Exception = e.Error;
                        }
                    }
                    catch (Exception ex)
                    {
                        result.ResultType = ResultTypes.Exception;
                        result.Result = ex.Message;
                        result.Exception = ex;
                    }
                    // A null callback is allowed; in that case the outcome is discarded.
                    if (callback != null)
                    {
                        callback(result);
                    }
                };
                svc.mc_versionAsync();
            }
        }

        /// <summary>
        /// Blocking form: on failure the result is filled first, then ThrowException either
        /// rethrows or lets the filled result be returned.
        /// </summary>
        public MantisResult SVC_MC_Version()
        {
            MantisResult result = new MantisResult();
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                try
                {
                    result.Result = svc.mc_version();
                    result.UserState = null;
                    result.ResultType = ResultTypes.Ok;
                }
                catch (Exception ex)
                {
                    result.ResultType = ResultTypes.Exception;
                    result.Result = ex.Message;
                    result.Exception = ex;
                    ThrowException(ex);
                }
            }
            return result;
        }


        #endregion MC_Version

        #region MC_Issue_Add

        /// <summary>
        /// Builds the issue from the static settings on the calling thread, so missing
        /// configuration or a null priority, status, severity or reproducibility throws here,
        /// before any request is sent. Once the issue call completes, any attachment uploads are
        /// started back to back without waiting, and the callback runs after the last one reports.
        /// </summary>
        public void SVC_MC_IssueAddAsync(string summary, string description, Reproducibilities reproducibility,
                                        Priorities priority,
                                        Status status,
                                        Severities severity,
                                        MantisAttachment[] attachments,
                                        Action<MantisResult> callback)
        {
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                IssueData issue = new IssueData();

                issue.category = ProjectCategory;
                issue.reproducibility = reproducibility.Ref;
                issue.priority = priority.Ref;
                issue.status = status.Ref;
                issue.severity = severity.Ref;
                issue.reporter = REPORTER;
                issue.platform = Platform;
                issue.os = OS;
                issue.os_build = Build;
                issue.summary = summary;
                issue.description = description;
                // The submission time comes from this machine's local clock.
                issue.date_submitted = DateTime.Now;
                issue.project = Project;

                svc.mc_issue_addCompleted += delegate(object s, mc_issue_addCompletedEventArgs e)
                {
                    MantisResult result = new MantisResult();
                    try
                    {
                        if (e.Error == null)
                        {
                            result.ResultType = ResultTypes.Ok;
                            result.Result = e.Result;
                            result.UserState = e.UserState;
                        }
                        else
                        {
                            result.ResultType = ResultTypes.Exception;
                            result.UserState = e.UserState;
                            result.Result = e.Error.Message;
                            result.Exception = e.Error;
                        }
                    }
                    catch (Exception ex)
                    {
                        result.ResultType = ResultTypes.Exception;
                        result.Result = ex.Message;
                        result.Exception = ex;
                    }
                    // The callback fires here when there is nothing to attach or the issue call
                    // failed; otherwise it waits for the uploads to finish.
                    if (attachments == null || attachments.Length == 0 || result.ResultType != ResultTypes.Ok)
                    {
                        if (callback != null) callback(result);
                    }
                    else
                    {
                        // The issue id is saved before Result gains the " att: " marker. The final
                        // Result then reads like "42 att: 7,8,9", with the ids in array order.
                        string issueId = result.Result;
                        result.Result += " att: ";
                        // pending counts the uploads still outstanding; it and attachIds are
                        // shared by all completion handlers and guarded by the lock on attachIds.
                        string[] attachIds = new string[attachments.Length];
                        int pending = attachments.Length;

                        Stack<MantisAttachment> attachStack = new Stack<MantisAttachment>(attachments);

                        svc.mc_issue_attachment_addCompleted += delegate(object send, mc_issue_attachment_addCompletedEventArgs args)
                        {
                            // Handlers may run on different threads, so the slot write, the error
                            // capture and the countdown all happen under one lock.
                            lock (attachIds)
                            {
                                try
                                {
                                    // the user state is the attachment's place in attachments
                                    attachIds[(int)args.UserState] = args.Result;
                                }
                                catch (Exception ex)
                                {
                                    // A failure replaces Result with the error message; the
                                    // countdown still runs, but the ids are no longer joined at
                                    // the end.
                                    result.ResultType = ResultTypes.Exception;
                                    result.Result = ex.Message;
                                    result.Exception = ex;
                                }
                                // Only the handler that brings pending to zero joins the ids and
                                // invokes the callback, so the callback runs once, after every
                                // upload has reported.
                                if (--pending == 0)
                                {
                                    if (result.ResultType == ResultTypes.Ok) result.Result += string.Join(",", attachIds);
                                    if (callback != null) callback(result);
                                }
                            }
                        };

                        // The stack is built by pushing the array in order, so Pop returns the
                        // last element first, and after each Pop, Count equals that element's
                        // index. With three attachments, attachments[2] is sent with state 2, then
                        // [1] with 1, then [0] with 0.
                        while (attachStack.Count > 0)
                        {
                            MantisAttachment attach = attachStack.Pop();
                            // The last argument is the user state that the handler uses as the
                            // slot index in attachIds.
                            svc.mc_issue_attachment_addAsync(SVC_USERNAME, SVC_PASSWORD,
                                                                 issueId,
                                                                 attach.FileName,
                                                                 attach.FileType.TypeString,
                                                                 attach.FileContent, attachStack.Count);
                        }

                    }
                };
                svc.mc_issue_addAsync(SVC_USERNAME, SVC_PASSWORD, issue);

            }
        }

        /// <summary>
        /// Blocking form: sends the same issue, then uploads the attachments one at a time in array
        /// order, appending each returned id and a comma. The settings are read before the try, so
        /// a ConfigurationException escapes regardless of ShouldThrowExceptions.
        /// </summary>
        public MantisResult SVC_MC_IssueAdd(string summary, string description, Reproducibilities reproducibility,
                                        Priorities priority, Status status,
                                        Severities severity, MantisAttachment[] attachments)
        {
            MantisResult result = new MantisResult();
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                IssueData issue = new IssueData();

                issue.category = ProjectCategory;
                issue.reproducibility = reproducibility.Ref;
                issue.priority = priority.Ref;
                issue.status = status.Ref;
                issue.severity = severity.Ref;
                issue.reporter = REPORTER;
                issue.platform = Platform;
                issue.os = OS;
                issue.os_build = Build;
                issue.summary = summary;
                issue.description = description;
                issue.date_submitted = DateTime.Now;
                issue.project = Project;

                try
                {
                    string issueId = svc.mc_issue_add(SVC_USERNAME, SVC_PASSWORD, issue);
                    result.Result = issueId;
                    result.UserState = null;
                    result.ResultType = ResultTypes.Ok;
                    if (attachments != null && attachments.Length > 0)
                    {
                        result.Result += " att: ";

                        foreach (MantisAttachment attach in attachments)
                        {
                            result.Result += svc.mc_issue_attachment_add(SVC_USERNAME, SVC_PASSWORD,
                                                                 issueId,
                                                                 attach.FileName,
                                                                 attach.FileType.TypeString,
                                                                 attach.FileContent)+",";
                        }
                        // Removes the trailing comma, giving for example "42 att: 7,8". A failing
                        // upload jumps to the catch, which replaces the text with the error
                        // message, so the issue id already returned is no longer in Result.
                        result.Result = result.Result.TrimEnd(new char[]{','});
                    }
                }
                catch (Exception ex)
                {
                    result.ResultType = ResultTypes.Exception;
                    result.Result = ex.Message;
                    result.Exception = ex;
                    ThrowException(ex);
                }
            }
            return result;
        }

        #endregion MC_Issue_Add


        /// <summary>
        /// Uploads one attachment to an existing issue id and returns the service's reply in
        /// Result; failures are handled the same way as in SVC_MC_Version.
        /// </summary>
        public MantisResult SVC_MC_IssueAttachmentAdd(string issueId, MantisAttachment attachment)
        {
            MantisResult result = new MantisResult();
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                try
                {
                    result.Result = svc.mc_issue_attachment_add(SVC_USERNAME, SVC_PASSWORD,
                                                                issueId,
                                                                attachment.FileName,
                                                                attachment.FileType.TypeString,
                                                                attachment.FileContent);
                    result.UserState = null;
                    result.ResultType = ResultTypes.Ok;
                }
                catch (Exception ex)
                {
                    result.ResultType = ResultTypes.Exception;
                    result.Result = ex.Message;
                    result.Exception = ex;
                    ThrowException(ex);
                }
            }
            return result;
        }

        /// <summary>
        /// Event-based counterpart: returns at once, and the callback gets one MantisResult from
        /// the completed event. No user state is passed with this request.
        /// </summary>
        public void SVC_MC_IssueAttachmentAddAsync(string issueId, MantisAttachment attachment, Action<MantisResult> callback)
        {
            using (MantisConnect svc = new MantisConnect(SVC_URL))
            {
                svc.mc_issue_attachment_addCompleted += delegate(object s, mc_issue_attachment_addCompletedEventArgs e)
                {
                    MantisResult result = new MantisResult();
                    try
                    {
                        if (e.Error == null)
                        {
                            result.ResultType = ResultTypes.Ok;
                            result.Result = e.Result;
                            result.UserState = e.UserState;
                        }
                        else
                        {
                            result.ResultType = ResultTypes.Exception;
                            result.UserState = e.UserState;
                            result.Result = e.Error.Message;
                            result.Exception = e.Error;
                        }
                    }
                    catch (Exception ex)
                    {
                        result.ResultType = ResultTypes.Exception;
                        result.Result = ex.Message;
                        result.Exception = ex;
                    }
                    if (callback != null)
                    {
                        callback(result);
                    }
                };
                svc.mc_issue_attachment_addAsync(SVC_USERNAME, SVC_PASSWORD, issueId,
                                                attachment.FileName,
                                                attachment.FileType.TypeString,
                                                attachment.FileContent);
            }
        }

        #endregion Service Methods
        
        /// <summary>
        /// Rethrows only when ShouldThrowExceptions is true; otherwise it returns, so the caller
        /// can return its already filled result.
        /// </summary>
        private static void ThrowException(Exception ex)
        {
            if (ShouldThrowExceptions) throw ex;
        }

    }
}
