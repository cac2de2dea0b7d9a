/*
 * Holds a project member as ReadMasterLookupsFromService builds it: Id, EMail, Source and UserName
 * copied from each service UserData, then added to the selected project's Users list.
 */
namespace MantisLib.Users
{
    public class MantisUser
    {
        private string m_source;

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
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
    }
}
