/*
 * Holds a reduced issue record with non-null defaults: strings start empty, Type starts at 1, and
 * Priority, Status and Resolution start at 0.
 */
using System;

namespace MantisLib.PrimaryIssues
{
    public class CreateMantisPrimaryIssue
    {
        #region Class Declarations

        /// <summary>
        /// Id is a string, so an unset issue reads as empty text rather than 0.
        /// </summary>
        private string m_id = "";

        public string Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_url = "";

        public string Url
        {
            get { return m_url; }
            set { m_url = value; }
        }

        /// <summary>
        /// Type is the only field that does not start at its type's zero or empty value.
        /// </summary>
        private int m_type = 1;

        public int Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Priority, Status and Resolution are numeric here, whereas MantisPrimaryIssue keeps the
        /// same fields as id strings that Bugtraq parses with Int32.Parse before a dictionary
        /// lookup.
        /// </summary>
        private int m_priority = 0;

        public int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }

        private string m_version = "";

        public string Version
        {
            get { return m_version; }
            set { m_version = value; }
        }

        private int m_status = 0;

        public int Status
        {
            get { return m_status; }
            set { m_status = value; }
        }

        private int m_resolution = 0;

        public int Resolution
        {
            get { return m_resolution; }
            set { m_resolution = value; }
        }

        private string m_platform = "";

        public string Platform
        {
            get { return m_platform; }
            set { m_platform = value; }
        }

        private string m_category = "";

        public string Category
        {
            get { return m_category; }
            set { m_category = value; }
        }
        #endregion
    }
}
