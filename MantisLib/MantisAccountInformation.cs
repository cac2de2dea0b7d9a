using System.Collections.Generic;
using MantisLib.Projects;

namespace MantisLib
{
    public class MantisAccountInformation
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public Enums.LOGIN_STATUS LogOnStatus { get; set; }
        public string MantisVersion { get; set; }
        public List<MantisProject> Projects { get; set; }
        public MantisProject SelectedProject { get; set; }
        public Dictionary<int, string> CustomFields { get; set; }
    }
}
