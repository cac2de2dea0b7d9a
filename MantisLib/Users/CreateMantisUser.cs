/*
 * Describes a user by access level, creation date, email, id, name and description; unlike
 * MantisUser, which Bugtraq fills from service user data, it has no Source.
 */
using System;

namespace MantisLib.Users
{
    public class CreateMantisUser
    {
        /// <summary>
        /// AccessLevel starts null and DateCreated at DateTime.MinValue, so both need checks before
        /// use.
        /// </summary>
        private CreateMantisEnum m_accessLevel = null;

        public CreateMantisEnum AccessLevel
        {
            get { return m_accessLevel; }
            set { m_accessLevel = value; }
        }

        private DateTime m_dateCreated;

        public DateTime DateCreated
        {
            get { return m_dateCreated; }
            set { m_dateCreated = value; }
        }

        private string m_eMail;

        public string EMail
        {
            get { return m_eMail; }
            set { m_eMail = value; }
        }

        private int m_id;

        public int Id
        {
            get { return m_id; }
            set { m_id = value; }
        }

        private string m_userName;

        public string UserName
        {
            get { return m_userName; }
            set { m_userName = value; }
        }

        private string m_description;

        public string Description
        {
            get { return m_description; }
            set { m_description = value; }
        }
    }
}
