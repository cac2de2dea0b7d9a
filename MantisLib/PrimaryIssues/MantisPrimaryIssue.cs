using System;
using System.Collections.Generic;
using MantisLib.Attachments;
using MantisLib.CustomFields;
using MantisLib.Notes;
using MantisLib.Projects;
using MantisLib.Users;

namespace MantisLib.PrimaryIssues
{
    // --------------------------------------------------------------
    // A mantis issue reduced to the fields that are shown and edited
    // --------------------------------------------------------------
    public class MantisPrimaryIssue
    {
        public int ID { get; set; }
        // The project the issue is created in
        public MantisProject Project { get; set; }
        public string Summary { get; set; }
        public string Description { get; set; }
        public string Steps_To_Reproduce { get; set; }
        public bool IsReopened { get; set; }
        public bool IsMarkedForDelete { get; set; }
        public bool IsCreate { get; set; }
        public bool IsSelectedForUpdate { get; set; }
        public MantisUser Reporter { get; set; }
        public MantisUser Handler { get; set; }

        // Classification: the ids of the service values, and their names
        public string Category { get; set; }
        public string Priority { get; set; }
        public string Severity { get; set; }
        public string Status { get; set; }
        public string Reproducibility { get; set; }
        public string Resolution { get; set; }
        public string View_State { get; set; }
        public string Projection { get; set; }
        public string ETA { get; set; }
        public string ReproducibilityString { get; set; }
        public string PriorityString { get; set; }
        public string SeverityString { get; set; }
        public string StatusString { get; set; }
        public string ResolutionString { get; set; }
        public string ProjectionString { get; set; }
        public string ETAString { get; set; }

        public DateTime DateSubmitted { get; set; }
        public DateTime LastUpdate { get; set; }
        public string Version { get; set; }
        public string OS { get; set; }
        public string OS_Build { get; set; }

        // Display colors
        public string SummaryColor { get; set; }
        public string HelperColor { get; set; }
        public string CategoryColor { get; set; }
        public string DetailColor { get; set; }
        public string WatchColor { get; set; }
        public string BorderColor { get; set; }
        public string SevColor { get; set; }
        public string RevColor { get; set; }
        public string StdColor { get; set; }

        private List<MantisCustomField> m_customFields = new List<MantisCustomField>();

        public List<MantisCustomField> CustomFields
        {
            get { return m_customFields; }
            set { m_customFields = value; }
        }

        private List<CreateIssueAttachment> m_attachments = new List<CreateIssueAttachment>();

        public List<CreateIssueAttachment> Attachments
        {
            get { return m_attachments; }
            set { m_attachments = value; }
        }

        private List<CreateMantisNote> m_notes = new List<CreateMantisNote>();

        public List<CreateMantisNote> Notes
        {
            get { return m_notes; }
            set { m_notes = value; }
        }

        private List<MantisTag> m_tags = new List<MantisTag>();

        public List<MantisTag> Tags
        {
            get { return m_tags; }
            set { m_tags = value; }
        }
    }
}
