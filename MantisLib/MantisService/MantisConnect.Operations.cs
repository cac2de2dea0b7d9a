/*
 * Wraps a remote SOAP service so that callers can run its operations as ordinary methods on a
 * SoapHttpClientProtocol subclass. Each operation packs its arguments, in signature order, into an
 * object array and hands it to the base class to serialize and send. It then casts element zero of
 * the reply array to the declared return type. Some operations also have a Begin/End pair or an
 * event-based Async form. The Async form caches one SendOrPostCallback per operation in a field,
 * and that callback turns the base class's InvokeCompletedEventArgs into a typed args object and
 * raises the matching completion event. Every operation except the version query sends a username
 * and password as its first two arguments, so credentials travel in the body of each request.
 */
namespace MantisLib.MantisService {
    public partial class MantisConnect : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion events for project, filter, config, check-in, user preference, profile and
        /// tag operations. A handler attached to one of them runs only when the proxy raises that
        /// event, in the way the On...Completed methods below raise theirs, with the proxy as
        /// sender and an args object built from the invoke results.
        /// </summary>
        public event mc_project_get_released_versionsCompletedEventHandler mc_project_get_released_versionsCompleted;
        
        public event mc_project_get_unreleased_versionsCompletedEventHandler mc_project_get_unreleased_versionsCompleted;
        
        public event mc_project_get_attachmentsCompletedEventHandler mc_project_get_attachmentsCompleted;
        
        public event mc_project_get_custom_fieldsCompletedEventHandler mc_project_get_custom_fieldsCompleted;
        
        public event mc_project_attachment_getCompletedEventHandler mc_project_attachment_getCompleted;
        
        public event mc_project_attachment_addCompletedEventHandler mc_project_attachment_addCompleted;
        
        public event mc_project_attachment_deleteCompletedEventHandler mc_project_attachment_deleteCompleted;
        
        public event mc_project_get_all_subprojectsCompletedEventHandler mc_project_get_all_subprojectsCompleted;
        
        public event mc_filter_getCompletedEventHandler mc_filter_getCompleted;
        
        public event mc_filter_get_issuesCompletedEventHandler mc_filter_get_issuesCompleted;
        
        public event mc_filter_get_issue_headersCompletedEventHandler mc_filter_get_issue_headersCompleted;
        
        public event mc_config_get_stringCompletedEventHandler mc_config_get_stringCompleted;
        
        public event mc_issue_checkinCompletedEventHandler mc_issue_checkinCompleted;
        
        public event mc_user_pref_get_prefCompletedEventHandler mc_user_pref_get_prefCompleted;
        
        public event mc_user_profiles_get_allCompletedEventHandler mc_user_profiles_get_allCompleted;
        
        public event mc_tag_get_allCompletedEventHandler mc_tag_get_allCompleted;
        
        public event mc_tag_addCompletedEventHandler mc_tag_addCompleted;
        
        public event mc_tag_deleteCompletedEventHandler mc_tag_deleteCompleted;
        
        /// <summary>
        /// SoapRpcMethodAttribute marks the call as RPC style. Its first argument is the SOAPAction
        /// header value, and the two namespaces qualify the request and response wrapper elements,
        /// which take the operation's name. The return attribute names the reply element "return",
        /// which the base class reads to fill element zero of the result array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_version", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mc_version() {
            // Invoke blocks the calling thread until the HTTP reply arrives, and the empty array
            // means the operation sends no parameters. A SOAP fault from the server surfaces here
            // as a SoapException, and a transport failure as a WebException, rather than as a
            // return value.
            object[] results = this.Invoke("mc_version", new object[0]);
            // Element zero of the reply array holds the return value, and any out values would
            // follow it. The cast throws InvalidCastException if the reply deserializes to some
            // other type.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking the caller. The callback runs once the reply is
        /// in, and asyncState is handed back through the returned IAsyncResult, which must then be
        /// passed to Endmc_version to obtain the string.
        /// </summary>
        public System.IAsyncResult Beginmc_version(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_version", new object[0], callback, asyncState);
        }
        
        public string Endmc_version(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request has not finished yet and rethrows any error the
            // request met. Faults therefore appear at this call, not when the callback is invoked.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Overload without a state object: it passes null, so the completion args carry a null
        /// UserState and a handler cannot tell two concurrent version calls apart.
        /// </summary>
        public void mc_versionAsync() {
            this.mc_versionAsync(null);
        }
        
        public void mc_versionAsync(object userState) {
            // The callback delegate is built on first use and kept in the field, so later calls
            // reuse one instance instead of allocating a new delegate each time. The base class
            // invokes it with the finished call's InvokeCompletedEventArgs.
            if ((this.mc_versionOperationCompleted == null)) {
                this.mc_versionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_versionCompleted);
            }
            // InvokeAsync returns at once. When the request finishes, the base class posts the
            // cached callback through the synchronization context that was current at this call,
            // so a call made on a UI thread gets its completion back on that thread.
            this.InvokeAsync("mc_version", new object[0], this.mc_versionOperationCompleted, userState);
        }
        
        private void Onmc_versionCompleted(object arg) {
            // With no handler attached, the result, including any error, is dropped without
            // notice, so subscribe to mc_versionCompleted before calling mc_versionAsync.
            if ((this.mc_versionCompleted != null)) {
                // The posted object is the InvokeCompletedEventArgs created by the base class, and
                // its Results array has the same layout as the one Invoke returns.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are carried into the typed args unchanged. When
                // Error is set, Results holds no usable reply, so handlers should check Error
                // before reading the result.
                this.mc_versionCompleted(this, new mc_versionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same RPC shape as the version call, with username and password as the two request
        /// parameters in that order. Their position in the array, not the local variable names,
        /// decides which SOAP part each value fills.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_status", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_status(string username, string password) {
            // The array must follow this method's parameter order, because the base class pairs
            // the values with the parameter descriptions of the method named by the string. If the
            // string and the method name stop matching, that lookup fails at run time.
            object[] results = this.Invoke("mc_enum_status", new object[] {
                        username,
                        password});
            // The reply is an array of ObjectRef entries, and the cast does not check that the
            // array is non-null before the caller uses it.
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Begin half of the APM pair for the status list. It takes the same argument order as the
        /// blocking call, plus the callback and state that come back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult Beginmc_enum_status(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_status", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Yields the same ObjectRef array the blocking form would, or throws the error the request
        /// met.
        /// </summary>
        public ObjectRef[] Endmc_enum_status(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_statusAsync(string username, string password) {
            // Convenience overload that passes a null userState to the full form below.
            this.mc_enum_statusAsync(username, password, null);
        }
        
        /// <summary>
        /// Event-based form. userState comes back unchanged in the completion args, which is how a
        /// handler matches a reply to one of several outstanding status requests.
        /// </summary>
        public void mc_enum_statusAsync(string username, string password, object userState) {
            // Each operation has its own cached callback field, so a completion is always routed
            // to the event of the operation that started it.
            if ((this.mc_enum_statusOperationCompleted == null)) {
                this.mc_enum_statusOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_statusCompleted);
            }
            this.InvokeAsync("mc_enum_status", new object[] {
                        username,
                        password}, this.mc_enum_statusOperationCompleted, userState);
        }
        
        private void Onmc_enum_statusCompleted(object arg) {
            // A null check on the event avoids a NullReferenceException when nobody has
            // subscribed, and it also means an unobserved failure leaves no trace.
            if ((this.mc_enum_statusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_statusCompleted(this, new mc_enum_statusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Priority list: the same credentials-only request and ObjectRef array reply as the status
        /// list, with the same blocking, Begin/End and event-based forms.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_priorities", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_priorities(string username, string password) {
            object[] results = this.Invoke("mc_enum_priorities", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        public System.IAsyncResult Beginmc_enum_priorities(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_priorities", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        public ObjectRef[] Endmc_enum_priorities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_prioritiesAsync(string username, string password) {
            this.mc_enum_prioritiesAsync(username, password, null);
        }
        
        public void mc_enum_prioritiesAsync(string username, string password, object userState) {
            // Lazy creation of the priority callback, for the same reuse reason as the version
            // call.
            if ((this.mc_enum_prioritiesOperationCompleted == null)) {
                this.mc_enum_prioritiesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_prioritiesCompleted);
            }
            this.InvokeAsync("mc_enum_priorities", new object[] {
                        username,
                        password}, this.mc_enum_prioritiesOperationCompleted, userState);
        }
        
        private void Onmc_enum_prioritiesCompleted(object arg) {
            if ((this.mc_enum_prioritiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the raw results for the priority list's typed event args and raises
                // mc_enum_prioritiesCompleted with the proxy as sender.
                this.mc_enum_prioritiesCompleted(this, new mc_enum_prioritiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Severity list: the same four-way pattern as the status and priority lists, differing
        /// only in the operation name sent to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_severities", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_severities(string username, string password) {
            object[] results = this.Invoke("mc_enum_severities", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        public System.IAsyncResult Beginmc_enum_severities(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_severities", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any fault from the severity request; otherwise it returns the deserialized
        /// ObjectRef array.
        /// </summary>
        public ObjectRef[] Endmc_enum_severities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_severitiesAsync(string username, string password) {
            this.mc_enum_severitiesAsync(username, password, null);
        }
        
        public void mc_enum_severitiesAsync(string username, string password, object userState) {
            if ((this.mc_enum_severitiesOperationCompleted == null)) {
                this.mc_enum_severitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_severitiesCompleted);
            }
            this.InvokeAsync("mc_enum_severities", new object[] {
                        username,
                        password}, this.mc_enum_severitiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the severity list, reached only through mc_enum_severitiesAsync.
        /// </summary>
        private void Onmc_enum_severitiesCompleted(object arg) {
            if ((this.mc_enum_severitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_severitiesCompleted(this, new mc_enum_severitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Reproducibility list: the same credentials-only request, ObjectRef array reply and async
        /// variants as the lists above.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_reproducibilities", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_reproducibilities(string username, string password) {
            object[] results = this.Invoke("mc_enum_reproducibilities", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        public System.IAsyncResult Beginmc_enum_reproducibilities(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_reproducibilities", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        public ObjectRef[] Endmc_enum_reproducibilities(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_reproducibilitiesAsync(string username, string password) {
            this.mc_enum_reproducibilitiesAsync(username, password, null);
        }
        
        /// <summary>
        /// As with the other Async forms, the call returns before any network work finishes, and
        /// the outcome arrives only through mc_enum_reproducibilitiesCompleted.
        /// </summary>
        public void mc_enum_reproducibilitiesAsync(string username, string password, object userState) {
            if ((this.mc_enum_reproducibilitiesOperationCompleted == null)) {
                this.mc_enum_reproducibilitiesOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_reproducibilitiesCompleted);
            }
            this.InvokeAsync("mc_enum_reproducibilities", new object[] {
                        username,
                        password}, this.mc_enum_reproducibilitiesOperationCompleted, userState);
        }
        
        private void Onmc_enum_reproducibilitiesCompleted(object arg) {
            if ((this.mc_enum_reproducibilitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_reproducibilitiesCompleted(this, new mc_enum_reproducibilitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Projection list: the same request and reply shape, again with all three calling styles.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_projections", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_projections(string username, string password) {
            object[] results = this.Invoke("mc_enum_projections", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        public System.IAsyncResult Beginmc_enum_projections(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_projections", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        public ObjectRef[] Endmc_enum_projections(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_projectionsAsync(string username, string password) {
            this.mc_enum_projectionsAsync(username, password, null);
        }
        
        public void mc_enum_projectionsAsync(string username, string password, object userState) {
            if ((this.mc_enum_projectionsOperationCompleted == null)) {
                this.mc_enum_projectionsOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_projectionsCompleted);
            }
            this.InvokeAsync("mc_enum_projections", new object[] {
                        username,
                        password}, this.mc_enum_projectionsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the projection list; the userState from mc_enum_projectionsAsync is
        /// carried through to the handler.
        /// </summary>
        private void Onmc_enum_projectionsCompleted(object arg) {
            if ((this.mc_enum_projectionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_projectionsCompleted(this, new mc_enum_projectionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Blocking call for the etas list, with the same two-parameter request and ObjectRef array
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_etas", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_etas(string username, string password) {
            object[] results = this.Invoke("mc_enum_etas", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Blocking call for the resolution list, with the same request shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_resolutions", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_resolutions(string username, string password) {
            object[] results = this.Invoke("mc_enum_resolutions", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Blocking call for the access level list; the reply array comes straight from the server
        /// without filtering by the proxy.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_access_levels", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_access_levels(string username, string password) {
            object[] results = this.Invoke("mc_enum_access_levels", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Blocking call for the view state list.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_view_states", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_view_states(string username, string password) {
            object[] results = this.Invoke("mc_enum_view_states", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Blocking call for the custom field type list.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_custom_field_types", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_custom_field_types(string username, string password) {
            object[] results = this.Invoke("mc_enum_custom_field_types", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        /// <summary>
        /// Unlike the other enumeration calls, this one takes the enumeration's name as a third
        /// parameter and returns one string rather than an ObjectRef array. The content of that
        /// string is whatever the server sends.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_get", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mc_enum_get(string username, string password, string enumeration) {
            object[] results = this.Invoke("mc_enum_get", new object[] {
                        username,
                        password,
                        enumeration});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends an IssueData object, which the SOAP serializer encodes member by member into the
        /// request, and returns the server's reply as a string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_issue_add", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mc_issue_add(string username, string password, IssueData issue) {
            object[] results = this.Invoke("mc_issue_add", new object[] {
                        username,
                        password,
                        issue});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState.
        /// </summary>
        public void mc_issue_addAsync(string username, string password, IssueData issue) {
            this.mc_issue_addAsync(username, password, issue, null);
        }
        
        /// <summary>
        /// Event-based form of issue creation. The IssueData reference is placed in the argument
        /// array and serialized later by the base class, so changing the object before the request
        /// goes out can affect what is sent.
        /// </summary>
        public void mc_issue_addAsync(string username, string password, IssueData issue, object userState) {
            if ((this.mc_issue_addOperationCompleted == null)) {
                this.mc_issue_addOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_issue_addCompleted);
            }
            this.InvokeAsync("mc_issue_add", new object[] {
                        username,
                        password,
                        issue}, this.mc_issue_addOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises mc_issue_addCompleted with typed args. As with the other completion paths,
        /// nothing happens if no handler is attached.
        /// </summary>
        private void Onmc_issue_addCompleted(object arg) {
            if ((this.mc_issue_addCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_issue_addCompleted(this, new mc_issue_addCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The issue id is sent as a string here while the delete call below takes an int. Each
        /// value is encoded with the XML type of its own parameter, so one id variable cannot serve
        /// both calls without a conversion.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_issue_update", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public bool mc_issue_update(string username, string password, string issueId, IssueData issue) {
            object[] results = this.Invoke("mc_issue_update", new object[] {
                        username,
                        password,
                        issueId,
                        issue});
            // The reply is unboxed to bool. If the reply carries no value, so that element zero is
            // null, the unboxing throws NullReferenceException instead of returning false.
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_issue_delete", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public bool mc_issue_delete(string username, string password, int issue_id) {
            // The issue id goes out as an int, in third place after the credentials.
            object[] results = this.Invoke("mc_issue_delete", new object[] {
                        username,
                        password,
                        issue_id});
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_issue_attachment_add", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mc_issue_attachment_add(string username, string password, string issue_id, string name, string file_type, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] content) {
            // The order matters: credentials, issue id, file name, file type, then the bytes.
            // Swapping name and file_type would still serialize, since both are strings, but it
            // would send the wrong value in each slot.
            object[] results = this.Invoke("mc_issue_attachment_add", new object[] {
                        username,
                        password,
                        issue_id,
                        name,
                        file_type,
                        content});
            return ((string)(results[0]));
        }
        
        public void mc_issue_attachment_addAsync(string username, string password, string issue_id, string name, string file_type, byte[] content) {
            this.mc_issue_attachment_addAsync(username, password, issue_id, name, file_type, content, null);
        }
        
        /// <summary>
        /// Event-based attachment upload. The content array is referenced, not serialized, until
        /// the base class builds the request, so the caller should leave it untouched until the
        /// completion arrives.
        /// </summary>
        public void mc_issue_attachment_addAsync(string username, string password, string issue_id, string name, string file_type, byte[] content, object userState) {
            if ((this.mc_issue_attachment_addOperationCompleted == null)) {
                this.mc_issue_attachment_addOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_issue_attachment_addCompleted);
            }
            this.InvokeAsync("mc_issue_attachment_add", new object[] {
                        username,
                        password,
                        issue_id,
                        name,
                        file_type,
                        content}, this.mc_issue_attachment_addOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for the attachment upload. It checks
        /// mc_issue_attachment_addCompletedHandler and raises that member, so only handlers
        /// attached to it receive the result.
        /// </summary>
        private void Onmc_issue_attachment_addCompleted(object arg) {
            if ((this.mc_issue_attachment_addCompletedHandler != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_issue_attachment_addCompletedHandler(this, new mc_issue_attachment_addCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the projects the server reports for the given credentials as a ProjectData
        /// array.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_projects_get_user_accessible", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ProjectData[] mc_projects_get_user_accessible(string username, string password) {
            object[] results = this.Invoke("mc_projects_get_user_accessible", new object[] {
                        username,
                        password});
            return ((ProjectData[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_project_get_users", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public UserData[] mc_project_get_users(string username, string password, int project_id) {
            // project_id is sent as an int and selects which project's users the server lists. The
            // UserData array comes back without further processing.
            object[] results = this.Invoke("mc_project_get_users", new object[] {
                        username,
                        password,
                        project_id});
            return ((UserData[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_filter_get_issue_headers", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public IssueHeaderData[] mc_filter_get_issue_headers(string username, string password, int project_id, int filter_id, int page_number, int per_page) {
            // project_id, filter_id, page_number and per_page are passed through untouched. The
            // proxy does no paging of its own, so reading more than one page means calling again
            // with another page_number.
            object[] results = this.Invoke("mc_filter_get_issue_headers", new object[] {
                        username,
                        password,
                        project_id,
                        filter_id,
                        page_number,
                        per_page});
            return ((IssueHeaderData[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_filter_get_issues", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public IssueData[] mc_filter_get_issues(string username, string password, int project_id, int filter_id, int page_number, int per_page) {
            // Takes the same four numeric arguments as the header query but returns full IssueData
            // records, so each reply is larger for the same page size.
            object[] results = this.Invoke("mc_filter_get_issues", new object[] {
                        username,
                        password,
                        project_id,
                        filter_id,
                        page_number,
                        per_page});
            return ((IssueData[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_user_profiles_get_all", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public UserProfileData[] mc_user_profiles_get_all(string username, string password) {
            // Returns every profile the server reports for the given credentials as a
            // UserProfileData array, using only the blocking form.
            object[] results = this.Invoke("mc_user_profiles_get_all", new object[] {
                        username,
                        password});
            return ((UserProfileData[])(results[0]));
        }
    }
}
