/*
 * Publishes one completion event for each issue and project operation on the MantisConnect client,
 * each backed by its own private delegate field. Subscribing through an event's add accessor
 * combines the handler into that field's multicast delegate, and unsubscribing takes it back out,
 * so each field holds the current invocation list, or null when it is empty. Because the fields
 * are private, only code inside the MantisConnect partial class can read or invoke them. Each
 * event has its own field, so the handler lists never mix.
 */
namespace MantisLib.MantisService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    public partial class MantisConnect {
        
        /// <summary>
        /// Holds the combined handler chain for mc_issue_updateCompleted. It is null until the
        /// first handler is added and goes back to null when the last one is removed, so anything
        /// in this class that invokes it has to check for null first.
        /// </summary>
        private mc_issue_updateCompletedEventHandler mc_issue_updateCompletedHandler;
        
        /// <summary>
        /// Subscribing to mc_issue_set_tagsCompleted changes only this field, never the chain of
        /// another operation.
        /// </summary>
        private mc_issue_set_tagsCompletedEventHandler mc_issue_set_tagsCompletedHandler;
        
        private mc_issue_deleteCompletedEventHandler mc_issue_deleteCompletedHandler;
        
        /// <summary>
        /// Delegates are immutable, so every add or remove stores a new instance here. A copy of
        /// the field taken before an invocation is not affected by later subscriptions.
        /// </summary>
        private mc_issue_note_addCompletedEventHandler mc_issue_note_addCompletedHandler;
        
        private mc_issue_note_deleteCompletedEventHandler mc_issue_note_deleteCompletedHandler;
        
        private mc_issue_note_updateCompletedEventHandler mc_issue_note_updateCompletedHandler;
        
        private mc_issue_relationship_addCompletedEventHandler mc_issue_relationship_addCompletedHandler;
        
        private mc_issue_relationship_deleteCompletedEventHandler mc_issue_relationship_deleteCompletedHandler;
        
        private mc_issue_attachment_addCompletedEventHandler mc_issue_attachment_addCompletedHandler;
        
        private mc_issue_attachment_deleteCompletedEventHandler mc_issue_attachment_deleteCompletedHandler;
        
        private mc_issue_attachment_getCompletedEventHandler mc_issue_attachment_getCompletedHandler;
        
        /// <summary>
        /// The project-level backing fields from here down follow the same rules as the issue-level
        /// ones above. Each is null when it has no subscribers.
        /// </summary>
        private mc_project_addCompletedEventHandler mc_project_addCompletedHandler;
        
        private mc_project_deleteCompletedEventHandler mc_project_deleteCompletedHandler;
        
        private mc_project_updateCompletedEventHandler mc_project_updateCompletedHandler;
        
        private mc_project_get_id_from_nameCompletedEventHandler mc_project_get_id_from_nameCompletedHandler;
        
        private mc_project_get_issuesCompletedEventHandler mc_project_get_issuesCompletedHandler;
        
        private mc_project_get_issue_headersCompletedEventHandler mc_project_get_issue_headersCompletedHandler;
        
        private mc_project_get_usersCompletedEventHandler mc_project_get_usersCompletedHandler;
        
        private mc_projects_get_user_accessibleCompletedEventHandler mc_projects_get_user_accessibleCompletedHandler;
        
        private mc_project_get_categoriesCompletedEventHandler mc_project_get_categoriesCompletedHandler;
        
        private mc_project_add_categoryCompletedEventHandler mc_project_add_categoryCompletedHandler;
        
        private mc_project_delete_categoryCompletedEventHandler mc_project_delete_categoryCompletedHandler;
        
        private mc_project_rename_category_by_nameCompletedEventHandler mc_project_rename_category_by_nameCompletedHandler;
        
        private mc_project_get_versionsCompletedEventHandler mc_project_get_versionsCompletedHandler;
        
        private mc_project_version_addCompletedEventHandler mc_project_version_addCompletedHandler;
        
        private mc_project_version_updateCompletedEventHandler mc_project_version_updateCompletedHandler;
        
        private mc_project_version_deleteCompletedEventHandler mc_project_version_deleteCompletedHandler;
        
        /// <remarks/>
        public event mc_issue_updateCompletedEventHandler mc_issue_updateCompleted {
            // += appends value to the end of the existing chain, so handlers run in the order they
            // subscribed. A handler added twice runs twice, and adding null leaves the chain
            // unchanged.
            add { this.mc_issue_updateCompletedHandler += value; }
            // -= removes only the last matching entry. For example, after adding h1, h2, h1 the
            // chain is h1, h2, h1, and one removal of h1 leaves h1, h2. Removing a handler that
            // was never added, or removing null, changes nothing and raises no error.
            remove { this.mc_issue_updateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_set_tagsCompletedEventHandler mc_issue_set_tagsCompleted {
            // The accessor reads the field, builds a new combined delegate and writes it back with
            // no lock or interlocked exchange. Subscriptions made from several threads at the same
            // moment therefore need coordination outside this class.
            add { this.mc_issue_set_tagsCompletedHandler += value; }
            // If the only handler is removed, the field becomes null rather than an empty
            // delegate.
            remove { this.mc_issue_set_tagsCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_deleteCompletedEventHandler mc_issue_deleteCompleted {
            // Subscribers get only add and remove. They cannot invoke or clear the chain, because
            // the backing field is private.
            add { this.mc_issue_deleteCompletedHandler += value; }
            remove { this.mc_issue_deleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_addCompletedEventHandler mc_issue_note_addCompleted {
            // A lambda subscribed here cannot be unsubscribed later with a new lambda that has the
            // same body. Removal matches by delegate equality (same target and method), so keep
            // the original delegate if it must be removed.
            add { this.mc_issue_note_addCompletedHandler += value; }
            remove { this.mc_issue_note_addCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_deleteCompletedEventHandler mc_issue_note_deleteCompleted {
            add { this.mc_issue_note_deleteCompletedHandler += value; }
            remove { this.mc_issue_note_deleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_note_updateCompletedEventHandler mc_issue_note_updateCompleted {
            add { this.mc_issue_note_updateCompletedHandler += value; }
            remove { this.mc_issue_note_updateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_relationship_addCompletedEventHandler mc_issue_relationship_addCompleted {
            add { this.mc_issue_relationship_addCompletedHandler += value; }
            remove { this.mc_issue_relationship_addCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_relationship_deleteCompletedEventHandler mc_issue_relationship_deleteCompleted {
            add { this.mc_issue_relationship_deleteCompletedHandler += value; }
            remove { this.mc_issue_relationship_deleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_addCompletedEventHandler mc_issue_attachment_addCompleted {
            // Each handler in the chain is called in turn when the field is invoked. If one
            // handler throws, the ones after it in the chain are not reached.
            add { this.mc_issue_attachment_addCompletedHandler += value; }
            remove { this.mc_issue_attachment_addCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_deleteCompletedEventHandler mc_issue_attachment_deleteCompleted {
            add { this.mc_issue_attachment_deleteCompletedHandler += value; }
            remove { this.mc_issue_attachment_deleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_issue_attachment_getCompletedEventHandler mc_issue_attachment_getCompleted {
            add { this.mc_issue_attachment_getCompletedHandler += value; }
            remove { this.mc_issue_attachment_getCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_addCompletedEventHandler mc_project_addCompleted {
            // The add and remove pair is the same shape for every event, so a new operation's
            // event needs only a new private field of its handler type and accessors that point at
            // that field.
            add { this.mc_project_addCompletedHandler += value; }
            remove { this.mc_project_addCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_deleteCompletedEventHandler mc_project_deleteCompleted {
            add { this.mc_project_deleteCompletedHandler += value; }
            remove { this.mc_project_deleteCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_updateCompletedEventHandler mc_project_updateCompleted {
            add { this.mc_project_updateCompletedHandler += value; }
            remove { this.mc_project_updateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_id_from_nameCompletedEventHandler mc_project_get_id_from_nameCompleted {
            add { this.mc_project_get_id_from_nameCompletedHandler += value; }
            remove { this.mc_project_get_id_from_nameCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_issuesCompletedEventHandler mc_project_get_issuesCompleted {
            // A handler subscribed through mc_project_get_issuesCompleted stays referenced by this
            // client until it is removed. Its target object therefore lives at least as long as
            // the subscription.
            add { this.mc_project_get_issuesCompletedHandler += value; }
            remove { this.mc_project_get_issuesCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_issue_headersCompletedEventHandler mc_project_get_issue_headersCompleted {
            add { this.mc_project_get_issue_headersCompletedHandler += value; }
            remove { this.mc_project_get_issue_headersCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_usersCompletedEventHandler mc_project_get_usersCompleted {
            add { this.mc_project_get_usersCompletedHandler += value; }
            remove { this.mc_project_get_usersCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_projects_get_user_accessibleCompletedEventHandler mc_projects_get_user_accessibleCompleted {
            // This accessor writes mc_projects_get_user_accessibleCompletedHandler, whose name has
            // "projects" in the plural. Any change here must keep the field name and the event
            // name matching exactly.
            add { this.mc_projects_get_user_accessibleCompletedHandler += value; }
            remove { this.mc_projects_get_user_accessibleCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_categoriesCompletedEventHandler mc_project_get_categoriesCompleted {
            add { this.mc_project_get_categoriesCompletedHandler += value; }
            remove { this.mc_project_get_categoriesCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_add_categoryCompletedEventHandler mc_project_add_categoryCompleted {
            add { this.mc_project_add_categoryCompletedHandler += value; }
            remove { this.mc_project_add_categoryCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_delete_categoryCompletedEventHandler mc_project_delete_categoryCompleted {
            add { this.mc_project_delete_categoryCompletedHandler += value; }
            remove { this.mc_project_delete_categoryCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_rename_category_by_nameCompletedEventHandler mc_project_rename_category_by_nameCompleted {
            // Handler types differ per event, so each field only accepts delegates of its own
            // handler type. The compiler rejects subscribing a handler built for another
            // operation.
            add { this.mc_project_rename_category_by_nameCompletedHandler += value; }
            remove { this.mc_project_rename_category_by_nameCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_get_versionsCompletedEventHandler mc_project_get_versionsCompleted {
            add { this.mc_project_get_versionsCompletedHandler += value; }
            remove { this.mc_project_get_versionsCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_addCompletedEventHandler mc_project_version_addCompleted {
            // The version-related events (get, add, update, delete) keep separate chains. A
            // subscriber that wants every version change must subscribe to each of them.
            add { this.mc_project_version_addCompletedHandler += value; }
            remove { this.mc_project_version_addCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_updateCompletedEventHandler mc_project_version_updateCompleted {
            add { this.mc_project_version_updateCompletedHandler += value; }
            remove { this.mc_project_version_updateCompletedHandler -= value; }
        }
        
        /// <remarks/>
        public event mc_project_version_deleteCompletedEventHandler mc_project_version_deleteCompleted {
            add { this.mc_project_version_deleteCompletedHandler += value; }
            // Unsubscribing inside a handler while the chain is being invoked does not affect that
            // invocation, since the running call already holds the old delegate instance. The
            // removal takes effect from the next invocation.
            remove { this.mc_project_version_deleteCompletedHandler -= value; }
        }
    }
}
