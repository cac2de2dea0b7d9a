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
