/*
 * Holds one project's id and issue-related settings as plain values: classification, environment,
 * screenshot path and format, and tags. No field has an initializer, so the strings and Tags start
 * null and ProjectID and IssuesEnabled start at 0.
 */
using System;
using System.Collections.Generic;

namespace MantisLib.Projects
{
    public class CreateMantisProject
    {
        private int m_projectID;

        public int ProjectID
        {
            get { return m_projectID; }
            set { m_projectID = value; }
        }
        /// <summary>
        /// IssuesEnabled is an int rather than a bool, so any test of it is a numeric comparison.
        /// </summary>
        private int m_issuesEnabled;

        public int IssuesEnabled
        {
            get { return m_issuesEnabled; }
            set { m_issuesEnabled = value; }
        }
        private string m_name;

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }
        private string m_category;

        public string Category
        {
            get { return m_category; }
            set { m_category = value; }
        }
        /// <summary>
        /// Priority, Severity, Reproducibility, Projection and Eta are strings; in
        /// MantisPrimaryIssue such fields hold numeric ids as text that Bugtraq's lookups
        /// translate, but nothing here enforces which form they carry.
        /// </summary>
        private string m_priority;

        public string Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }
        private string m_severity;

        public string Severity
        {
            get { return m_severity; }
            set { m_severity = value; }
        }
        private string m_reproducibility;

        public string Reproducibility
        {
            get { return m_reproducibility; }
            set { m_reproducibility = value; }
        }
        private string m_projection;

        public string Projection
        {
            get { return m_projection; }
            set { m_projection = value; }
        }
        private string m_eta;

        public string Eta
        {
            get { return m_eta; }
            set { m_eta = value; }
        }
        private string m_os;

        public string Os
        {
            get { return m_os; }
            set { m_os = value; }
        }
        private string m_osBuild;

        public string OsBuild
        {
            get { return m_osBuild; }
            set { m_osBuild = value; }
        }
        private string m_platform;

        public string Platform
        {
            get { return m_platform; }
            set { m_platform = value; }
        }
        private string m_version;

        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }
        /// <summary>
        /// ScreenshotPath and ScreenshotFormat are stored independently; nothing here checks that
        /// they agree.
        /// </summary>
        private string m_screenshotPath;

        public string ScreenshotPath
        {
            get { return m_screenshotPath; }
            set { m_screenshotPath = value; }
        }
        private string m_screenshotFormat;

        public string ScreenshotFormat
        {
            get { return m_screenshotFormat; }
            set { m_screenshotFormat = value; }
        }
        /// <summary>
        /// Tags starts null, so code adding a tag must assign a list first or the Add call throws
        /// NullReferenceException.
        /// </summary>
        private List<string> m_tags;

        public List<string> Tags
        {
            get { return m_tags; }
            set { m_tags = value; }
        }
    }
}
