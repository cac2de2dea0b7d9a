/*
 * Holds one attachment; ParseMantisIssueData fills Source with the service attachment id as text
 * and Base64data with its content.
 */
namespace MantisLib.Attachments
{
    public class CreateIssueAttachment
    {
        private string m_source = null;

        public string Source
        {
            get { return m_source; }
            set { m_source = value; }
        }

        private string m_base64data = null;

        public string Base64data
        {
            get { return m_base64data; }
            set { m_base64data = value; }
        }
    }
}
