using System.Collections.Generic;
using MantisLib.CustomFields;
using MantisLib.Filters;
using MantisLib.Users;

namespace MantisLib.Projects
{
    public class MantisProject
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IssuesEnabled { get; set; }
        public string IsPublic { get; set; }
        public string ViewStatus { get; set; }

        private List<Category> m_categories = new List<Category>();

        public List<Category> Categories
        {
            get { return m_categories; }
            set { m_categories = value; }
        }

        private List<MantisCustomField> m_customFields = new List<MantisCustomField>();

        public List<MantisCustomField> CustomFields
        {
            get { return m_customFields; }
            set { m_customFields = value; }
        }

        public List<MantisUser> Users { get; set; }

        private List<MantisFilter> m_filters = new List<MantisFilter>();

        public List<MantisFilter> Filters
        {
            get { return m_filters; }
            set { m_filters = value; }
        }

        public MantisFilter SelFilter { get; set; }

        private List<MantisCategoryFilter> m_categoryFilters = new List<MantisCategoryFilter>();

        public List<MantisCategoryFilter> CategoryFilters
        {
            get { return m_categoryFilters; }
            set { m_categoryFilters = value; }
        }
    }
}
