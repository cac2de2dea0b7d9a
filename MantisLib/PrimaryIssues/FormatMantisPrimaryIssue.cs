/*
 * Reads the summary out of a service issue that is passed as a plain object.
 */
using System.Linq;
using MantisLib.Users;
using MantisLib.CustomFields;
using MantisLib.Projects;
using MantisLib.Notes;
using MantisLib.Attachments;

namespace MantisLib.PrimaryIssues
{
    public class FormatMantisPrimaryIssue
    {
        // --------------------------------------------------------------
        // Used to extract the summary from the Mantis issue data object
        // --------------------------------------------------------------
        public static string ExtractSummary(object xIssueData)
        {
            // The cast throws for a non-IssueData object; null passes through and yields the
            // fallback text, while a real issue returns its summary even if that is null.
            MantisLib.MantisService.IssueData issueData = (MantisLib.MantisService.IssueData)xIssueData;
            string retString = "Error Getting Summary";
            if (issueData != null)
            {
                retString = issueData.summary;
            }
            return retString;
        }
    }
}
