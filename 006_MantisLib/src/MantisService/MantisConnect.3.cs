namespace MantisLib.MantisService {
    public partial class MantisConnect : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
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
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_version", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string mc_version() {
            object[] results = this.Invoke("mc_version", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult Beginmc_version(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_version", new object[0], callback, asyncState);
        }
        
        public string Endmc_version(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void mc_versionAsync() {
            this.mc_versionAsync(null);
        }
        
        public void mc_versionAsync(object userState) {
            if ((this.mc_versionOperationCompleted == null)) {
                this.mc_versionOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_versionCompleted);
            }
            this.InvokeAsync("mc_version", new object[0], this.mc_versionOperationCompleted, userState);
        }
        
        private void Onmc_versionCompleted(object arg) {
            if ((this.mc_versionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_versionCompleted(this, new mc_versionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://mantis.galnolio.com/api/soap/mantisconnect.php/mc_enum_status", RequestNamespace="http://futureware.biz/mantisconnect", ResponseNamespace="http://futureware.biz/mantisconnect")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ObjectRef[] mc_enum_status(string username, string password) {
            object[] results = this.Invoke("mc_enum_status", new object[] {
                        username,
                        password});
            return ((ObjectRef[])(results[0]));
        }
        
        public System.IAsyncResult Beginmc_enum_status(string username, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("mc_enum_status", new object[] {
                        username,
                        password}, callback, asyncState);
        }
        
        public ObjectRef[] Endmc_enum_status(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ObjectRef[])(results[0]));
        }
        
        public void mc_enum_statusAsync(string username, string password) {
            this.mc_enum_statusAsync(username, password, null);
        }
        
        public void mc_enum_statusAsync(string username, string password, object userState) {
            if ((this.mc_enum_statusOperationCompleted == null)) {
                this.mc_enum_statusOperationCompleted = new System.Threading.SendOrPostCallback(this.Onmc_enum_statusCompleted);
            }
            this.InvokeAsync("mc_enum_status", new object[] {
                        username,
                        password}, this.mc_enum_statusOperationCompleted, userState);
        }
        
        private void Onmc_enum_statusCompleted(object arg) {
            if ((this.mc_enum_statusCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_statusCompleted(this, new mc_enum_statusCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
                this.mc_enum_prioritiesCompleted(this, new mc_enum_prioritiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
        
        private void Onmc_enum_severitiesCompleted(object arg) {
            if ((this.mc_enum_severitiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.mc_enum_severitiesCompleted(this, new mc_enum_severitiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    }
}
