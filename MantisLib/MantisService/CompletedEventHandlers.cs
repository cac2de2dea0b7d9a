/*
 * Declares one callback delegate type per remote operation. Each takes the object that raised the
 * callback and an argument object whose type name repeats the same operation stem. A method with a
 * matching shape can be bound to one of these delegates and invoked with the sender and the
 * matching args object. The delegates share no state and need no call order. The only coupling is
 * that each delegate name and args type must stay in step, so subscribers keep compiling. The
 * declarations are split across two blocks of the same namespace, which C# merges into one.
 */
namespace MantisLib.MantisService {
    /// <remarks/>
    public delegate void mc_enum_prioritiesCompletedEventHandler(object sender, mc_enum_prioritiesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_severitiesCompletedEventHandler(object sender, mc_enum_severitiesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_reproducibilitiesCompletedEventHandler(object sender, mc_enum_reproducibilitiesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_projectionsCompletedEventHandler(object sender, mc_enum_projectionsCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_etasCompletedEventHandler(object sender, mc_enum_etasCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_resolutionsCompletedEventHandler(object sender, mc_enum_resolutionsCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_project_statusCompletedEventHandler(object sender, mc_enum_project_statusCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_access_levelsCompletedEventHandler(object sender, mc_enum_access_levelsCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_view_statesCompletedEventHandler(object sender, mc_enum_view_statesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_project_view_statesCompletedEventHandler(object sender, mc_enum_project_view_statesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_statusCompletedEventHandler(object sender, mc_enum_statusCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_custom_field_typesCompletedEventHandler(object sender, mc_enum_custom_field_typesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_enum_getCompletedEventHandler(object sender, mc_enum_getCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_config_get_stringCompletedEventHandler(object sender, mc_config_get_stringCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_filter_get_issuesCompletedEventHandler(object sender, mc_filter_get_issuesCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_filter_get_issue_headersCompletedEventHandler(object sender, mc_filter_get_issue_headersCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_filter_getCompletedEventHandler(object sender, mc_filter_getCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_issue_addCompletedEventHandler(object sender, mc_issue_addCompletedEventArgs args);

    /// <remarks/>
    public delegate void mc_issue_attachment_addCompletedEventHandler(object sender, mc_issue_attachment_addCompletedEventArgs args);
}
#pragma warning disable 1591

namespace MantisLib.MantisService {
    
    
    /// <summary>
    /// Attachment deletion and retrieval get separate delegate types even though only their args
    /// types differ, so a handler method written for one does not bind to the other.
    /// </summary>
    public delegate void mc_issue_attachment_deleteCompletedEventHandler(object sender, mc_issue_attachment_deleteCompletedEventArgs args);    
    public delegate void mc_issue_attachment_getCompletedEventHandler(object sender, mc_issue_attachment_getCompletedEventArgs args);    
    /// <summary>
    /// The sender is typed as object, so a handler that needs the instance which raised the
    /// callback has to cast it first.
    /// </summary>
    public delegate void mc_issue_checkinCompletedEventHandler(object sender, mc_issue_checkinCompletedEventArgs args);
    public delegate void mc_issue_deleteCompletedEventHandler(object sender, mc_issue_deleteCompletedEventArgs args);
    /// <summary>
    /// The delegate itself returns nothing, so whatever the existence check reports can reach the
    /// subscriber only through the args parameter.
    /// </summary>
    public delegate void mc_issue_existsCompletedEventHandler(object sender, mc_issue_existsCompletedEventArgs args);    
    public delegate void mc_issue_getCompletedEventHandler(object sender, mc_issue_getCompletedEventArgs args);    
    /// <summary>
    /// Every delegate here returns void, so a value such as the biggest id is delivered only
    /// through the args object, never as a return value of the handler.
    /// </summary>
    public delegate void mc_issue_get_biggest_idCompletedEventHandler(object sender, mc_issue_get_biggest_idCompletedEventArgs args);    
    /// <summary>
    /// Renaming this type, or any other here, breaks every subscriber that declares a field,
    /// variable or parameter of it.
    /// </summary>
    public delegate void mc_issue_get_id_from_summaryCompletedEventHandler(object sender, mc_issue_get_id_from_summaryCompletedEventArgs args);
    /// <summary>
    /// Note add, delete and update each have their own delegate and args type, which keeps the
    /// three note callbacks from being confused with one another.
    /// </summary>
    public delegate void mc_issue_note_addCompletedEventHandler(object sender, mc_issue_note_addCompletedEventArgs args);    
    public delegate void mc_issue_note_deleteCompletedEventHandler(object sender, mc_issue_note_deleteCompletedEventArgs args);    
    public delegate void mc_issue_note_updateCompletedEventHandler(object sender, mc_issue_note_updateCompletedEventArgs args);    
    /// <summary>
    /// Relationship add and delete are likewise split into two distinct types.
    /// </summary>
    public delegate void mc_issue_relationship_addCompletedEventHandler(object sender, mc_issue_relationship_addCompletedEventArgs args);    
    public delegate void mc_issue_relationship_deleteCompletedEventHandler(object sender, mc_issue_relationship_deleteCompletedEventArgs args);    
    /// <summary>
    /// Setting tags is tied to an issue and is distinct from the tag add, delete and get-all
    /// delegates further down.
    /// </summary>
    public delegate void mc_issue_set_tagsCompletedEventHandler(object sender, mc_issue_set_tagsCompletedEventArgs args);    
    public delegate void mc_issue_updateCompletedEventHandler(object sender, mc_issue_updateCompletedEventArgs args);    
    /// <summary>
    /// Project-level callbacks start here and keep the same two-parameter shape as the issue ones
    /// above.
    /// </summary>
    public delegate void mc_project_addCompletedEventHandler(object sender, mc_project_addCompletedEventArgs args);    
    public delegate void mc_project_add_categoryCompletedEventHandler(object sender, mc_project_add_categoryCompletedEventArgs args);    
    /// <summary>
    /// Project attachment add, delete and get are distinct from the issue attachment delegates even
    /// where the operation word is the same.
    /// </summary>
    public delegate void mc_project_attachment_addCompletedEventHandler(object sender, mc_project_attachment_addCompletedEventArgs args);    
    public delegate void mc_project_attachment_deleteCompletedEventHandler(object sender, mc_project_attachment_deleteCompletedEventArgs args);    
    public delegate void mc_project_attachment_getCompletedEventHandler(object sender, mc_project_attachment_getCompletedEventArgs args);
    public delegate void mc_project_deleteCompletedEventHandler(object sender, mc_project_deleteCompletedEventArgs args);
    public delegate void mc_project_delete_categoryCompletedEventHandler(object sender, mc_project_delete_categoryCompletedEventArgs args);
    /// <summary>
    /// Subproject, attachment, category, custom field and name-to-id lookups each get their own
    /// type, and none of these delegates hold any state.
    /// </summary>
    public delegate void mc_project_get_all_subprojectsCompletedEventHandler(object sender, mc_project_get_all_subprojectsCompletedEventArgs args);    
    public delegate void mc_project_get_attachmentsCompletedEventHandler(object sender, mc_project_get_attachmentsCompletedEventArgs args);    
    public delegate void mc_project_get_categoriesCompletedEventHandler(object sender, mc_project_get_categoriesCompletedEventArgs args);
    public delegate void mc_project_get_custom_fieldsCompletedEventHandler(object sender, mc_project_get_custom_fieldsCompletedEventArgs args);    
    public delegate void mc_project_get_id_from_nameCompletedEventHandler(object sender, mc_project_get_id_from_nameCompletedEventArgs args);    
    /// <summary>
    /// Issue headers and full issues per project have separate delegates, mirroring the
    /// filter-based header and issue pair declared earlier.
    /// </summary>
    public delegate void mc_project_get_issue_headersCompletedEventHandler(object sender, mc_project_get_issue_headersCompletedEventArgs args);     
    public delegate void mc_project_get_issuesCompletedEventHandler(object sender, mc_project_get_issuesCompletedEventArgs args);    
    /// <summary>
    /// Released, unreleased and all versions are three distinct types, so a subscriber interested
    /// in all three needs three separate bindings.
    /// </summary>
    public delegate void mc_project_get_released_versionsCompletedEventHandler(object sender, mc_project_get_released_versionsCompletedEventArgs args);    
    public delegate void mc_project_get_unreleased_versionsCompletedEventHandler(object sender, mc_project_get_unreleased_versionsCompletedEventArgs args);    
    public delegate void mc_project_get_usersCompletedEventHandler(object sender, mc_project_get_usersCompletedEventArgs args);    
    public delegate void mc_project_get_versionsCompletedEventHandler(object sender, mc_project_get_versionsCompletedEventArgs args);
    /// <summary>
    /// Renaming a category by name has its own callback, separate from the category add and delete
    /// ones.
    /// </summary>
    public delegate void mc_project_rename_category_by_nameCompletedEventHandler(object sender, mc_project_rename_category_by_nameCompletedEventArgs args);    
    public delegate void mc_project_updateCompletedEventHandler(object sender, mc_project_updateCompletedEventArgs args);
    /// <summary>
    /// Version add, delete and update form a trio parallel to the note trio for issues.
    /// </summary>
    public delegate void mc_project_version_addCompletedEventHandler(object sender, mc_project_version_addCompletedEventArgs args);    
    public delegate void mc_project_version_deleteCompletedEventHandler(object sender, mc_project_version_deleteCompletedEventArgs args);    
    public delegate void mc_project_version_updateCompletedEventHandler(object sender, mc_project_version_updateCompletedEventArgs args);    
    /// <summary>
    /// The lookup of projects accessible to a user sits outside the mc_project_ prefix but follows
    /// the same pattern.
    /// </summary>
    public delegate void mc_projects_get_user_accessibleCompletedEventHandler(object sender, mc_projects_get_user_accessibleCompletedEventArgs args);    
    /// <summary>
    /// Tag add, delete and get-all act on tags themselves rather than on the tags of one issue.
    /// </summary>
    public delegate void mc_tag_addCompletedEventHandler(object sender, mc_tag_addCompletedEventArgs args);
    public delegate void mc_tag_deleteCompletedEventHandler(object sender, mc_tag_deleteCompletedEventArgs args);
    public delegate void mc_tag_get_allCompletedEventHandler(object sender, mc_tag_get_allCompletedEventArgs args);    
    /// <summary>
    /// User preference and profile callbacks follow. Adding another operation means adding both a
    /// delegate and an args type whose names share the same stem.
    /// </summary>
    public delegate void mc_user_pref_get_prefCompletedEventHandler(object sender, mc_user_pref_get_prefCompletedEventArgs args);    
    public delegate void mc_user_profiles_get_allCompletedEventHandler(object sender, mc_user_profiles_get_allCompletedEventArgs args);
    /// <summary>
    /// The last delegate covers the version call and pairs with mc_versionCompletedEventArgs, just
    /// as every other entry pairs with its own args type.
    /// </summary>
    public delegate void mc_versionCompletedEventHandler(object sender, mc_versionCompletedEventArgs args);    
}

#pragma warning restore 1591
