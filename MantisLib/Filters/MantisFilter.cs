using System.Collections.Generic;
using MantisLib.PrimaryIssues;

namespace MantisLib.Filters
{
    public class MantisFilter
    {
        public int Id { get; set; }

        private List<MantisPrimaryIssue> m_issues = new List<MantisPrimaryIssue>();

        public List<MantisPrimaryIssue> Issues
        {
            get { return m_issues; }
            set { m_issues = value; }
        }
    }
}
