namespace MantisLib.MantisService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class MantisConnect {
        
        private mc_issue_updateCompletedEventHandler ac;
        
        private mc_issue_set_tagsCompletedEventHandler ad;
        
        private mc_issue_deleteCompletedEventHandler ae;
        
        private mc_issue_note_addCompletedEventHandler af;
        
        private mc_issue_note_deleteCompletedEventHandler ag;
        
        private mc_issue_note_updateCompletedEventHandler ah;
        
        private mc_issue_relationship_addCompletedEventHandler ai;
        
        private mc_issue_relationship_deleteCompletedEventHandler aj;
        
        private mc_issue_attachment_addCompletedEventHandler ak;
        
        private mc_issue_attachment_deleteCompletedEventHandler al;
        
        private mc_issue_attachment_getCompletedEventHandler am;
        
        private mc_project_addCompletedEventHandler an;
        
        private mc_project_deleteCompletedEventHandler ao;
        
        private mc_project_updateCompletedEventHandler ap;
        
        private mc_project_get_id_from_nameCompletedEventHandler aq;
        
        private mc_project_get_issuesCompletedEventHandler ar;
        
        private mc_project_get_issue_headersCompletedEventHandler at;
        
        private mc_project_get_usersCompletedEventHandler au;
        
        private mc_projects_get_user_accessibleCompletedEventHandler av;
        
        private mc_project_get_categoriesCompletedEventHandler aw;
        
        private mc_project_add_categoryCompletedEventHandler ax;
        
        private mc_project_delete_categoryCompletedEventHandler ay;
        
        private mc_project_rename_category_by_nameCompletedEventHandler az;
        
        private mc_project_get_versionsCompletedEventHandler ba;
        
        private mc_project_version_addCompletedEventHandler bb;
        
        private mc_project_version_updateCompletedEventHandler bc;
        
        private mc_project_version_deleteCompletedEventHandler bd;
        
        /// <remarks/>
        public event mc_issue_updateCompletedEventHandler mc_issue_updateCompleted {
            add { this.ac += value; }
            remove { this.ac -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_set_tagsCompletedEventHandler mc_issue_set_tagsCompleted {
            add { this.ad += value; }
            remove { this.ad -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_deleteCompletedEventHandler mc_issue_deleteCompleted {
            add { this.ae += value; }
            remove { this.ae -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_addCompletedEventHandler mc_issue_note_addCompleted {
            add { this.af += value; }
            remove { this.af -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_deleteCompletedEventHandler mc_issue_note_deleteCompleted {
            add { this.ag += value; }
            remove { this.ag -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_updateCompletedEventHandler mc_issue_note_updateCompleted {
            add { this.ah += value; }
            remove { this.ah -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_relationship_addCompletedEventHandler mc_issue_relationship_addCompleted {
            add { this.ai += value; }
            remove { this.ai -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_relationship_deleteCompletedEventHandler mc_issue_relationship_deleteCompleted {
            add { this.aj += value; }
            remove { this.aj -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_addCompletedEventHandler mc_issue_attachment_addCompleted {
            add { this.ak += value; }
            remove { this.ak -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_deleteCompletedEventHandler mc_issue_attachment_deleteCompleted {
            add { this.al += value; }
            remove { this.al -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_getCompletedEventHandler mc_issue_attachment_getCompleted {
            add { this.am += value; }
            remove { this.am -= value; }
        }
        
        /// <remarks/>
        public event mc_project_addCompletedEventHandler mc_project_addCompleted {
            add { this.an += value; }
            remove { this.an -= value; }
        }
        
        /// <remarks/>
        public event mc_project_deleteCompletedEventHandler mc_project_deleteCompleted {
            add { this.ao += value; }
            remove { this.ao -= value; }
        }
        
        /// <remarks/>
        public event mc_project_updateCompletedEventHandler mc_project_updateCompleted {
            add { this.ap += value; }
            remove { this.ap -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_id_from_nameCompletedEventHandler mc_project_get_id_from_nameCompleted {
            add { this.aq += value; }
            remove { this.aq -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_issuesCompletedEventHandler mc_project_get_issuesCompleted {
            add { this.ar += value; }
            remove { this.ar -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_issue_headersCompletedEventHandler mc_project_get_issue_headersCompleted {
            add { this.at += value; }
            remove { this.at -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_usersCompletedEventHandler mc_project_get_usersCompleted {
            add { this.au += value; }
            remove { this.au -= value; }
        }
        
        /// <remarks/>
        public event mc_projects_get_user_accessibleCompletedEventHandler mc_projects_get_user_accessibleCompleted {
            add { this.av += value; }
            remove { this.av -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_categoriesCompletedEventHandler mc_project_get_categoriesCompleted {
            add { this.aw += value; }
            remove { this.aw -= value; }
        }
        
        /// <remarks/>
        public event mc_project_add_categoryCompletedEventHandler mc_project_add_categoryCompleted {
            add { this.ax += value; }
            remove { this.ax -= value; }
        }
        
        /// <remarks/>
        public event mc_project_delete_categoryCompletedEventHandler mc_project_delete_categoryCompleted {
            add { this.ay += value; }
            remove { this.ay -= value; }
        }
        
        /// <remarks/>
        public event mc_project_rename_category_by_nameCompletedEventHandler mc_project_rename_category_by_nameCompleted {
            add { this.az += value; }
            remove { this.az -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_versionsCompletedEventHandler mc_project_get_versionsCompleted {
            add { this.ba += value; }
            remove { this.ba -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_addCompletedEventHandler mc_project_version_addCompleted {
            add { this.bb += value; }
            remove { this.bb -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_updateCompletedEventHandler mc_project_version_updateCompleted {
            add { this.bc += value; }
            remove { this.bc -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_deleteCompletedEventHandler mc_project_version_deleteCompleted {
            add { this.bd += value; }
            remove { this.bd -= value; }
        }
    }
}
