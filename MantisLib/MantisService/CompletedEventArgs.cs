// The completed-event arguments of the MantisConnect operations, in the form of the generated proxy
// beside them; a Result is read where the proxy has the operation.
namespace MantisLib.MantisService {
    
    public partial class mc_config_get_stringCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_config_get_stringCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_enum_access_levelsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_access_levelsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_custom_field_typesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_custom_field_typesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_etasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_etasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_prioritiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_prioritiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_project_statusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_enum_project_statusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_enum_project_view_statesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_enum_project_view_statesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_enum_projectionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_projectionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_reproducibilitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_reproducibilitiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_resolutionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_resolutionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_severitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_severitiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_statusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_statusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_enum_view_statesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_enum_view_statesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ObjectRef[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ObjectRef[])(this.results[0]));
            }
        }
    }
    
    public partial class mc_filter_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_filter_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_filter_get_issue_headersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_filter_get_issue_headersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_filter_get_issuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_filter_get_issuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_issue_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class mc_issue_attachment_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_issue_attachment_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    public partial class mc_issue_attachment_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_attachment_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_attachment_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_attachment_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_checkinCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_checkinCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_existsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_existsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_get_biggest_idCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_get_biggest_idCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_get_id_from_summaryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_get_id_from_summaryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_note_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_note_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_note_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_note_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_note_updateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_note_updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_relationship_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_relationship_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_relationship_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_relationship_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_set_tagsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_set_tagsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_issue_updateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_issue_updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_add_categoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_add_categoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_attachment_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_attachment_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_attachment_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_attachment_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_attachment_getCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_attachment_getCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_delete_categoryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_delete_categoryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_all_subprojectsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_all_subprojectsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_attachmentsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_attachmentsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_categoriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_categoriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_custom_fieldsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_custom_fieldsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_id_from_nameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_id_from_nameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_issue_headersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_issue_headersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_issuesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_issuesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_released_versionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_released_versionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_unreleased_versionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_unreleased_versionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_usersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_usersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_get_versionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_get_versionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_rename_category_by_nameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_rename_category_by_nameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_updateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_version_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_version_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_version_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_version_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_project_version_updateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_project_version_updateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_projects_get_user_accessibleCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_projects_get_user_accessibleCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_tag_addCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_tag_addCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_tag_deleteCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_tag_deleteCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_tag_get_allCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_tag_get_allCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_user_pref_get_prefCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_user_pref_get_prefCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_user_profiles_get_allCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal mc_user_profiles_get_allCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public partial class mc_versionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal mc_versionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
}
