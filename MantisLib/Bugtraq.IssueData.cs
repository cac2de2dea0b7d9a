using System;
using System.Collections.Generic;

using MantisLib.MantisService;
using MantisLib.CustomFields;
using MantisLib.PrimaryIssues;
using MantisLib.Users;

namespace MantisLib
{
    public partial class Bugtraq
    {
        #region Issue Data Methods

        /// <summary>
        /// Converts a mantis primary issue into the issue data structure of the service
        /// </summary>
        /// <param name="xIssue">The issue to convert</param>
        /// <returns>The issue data</returns>
        public static IssueData CreateMantisIssueData(MantisPrimaryIssue xIssue)
        {
            IssueData retData = new IssueData();

            // --------------------------------------------
            // Set the core issue fields
            // --------------------------------------------
            retData.id = xIssue.ID;
            retData.summary = xIssue.Summary;
            retData.description = xIssue.Description;
            retData.steps_to_reproduce = xIssue.Steps_To_Reproduce;
            retData.category = xIssue.Category;
            retData.version = xIssue.Version;
            retData.os = xIssue.OS;
            retData.os_build = xIssue.OS_Build;
            retData.date_submitted = xIssue.DateSubmitted;

            if (null != xIssue.Project)
            {
                retData.project = new ObjectRef() { id = xIssue.Project.Id.ToString(), name = xIssue.Project.Name };
            }

            // --------------------------------------------
            // Set the classification fields by their ids
            // --------------------------------------------
            retData.reproducibility = CreateObjectRef(xIssue.Reproducibility);
            retData.priority = CreateObjectRef(xIssue.Priority);
            retData.severity = CreateObjectRef(xIssue.Severity);
            retData.status = CreateObjectRef(xIssue.Status);
            retData.resolution = CreateObjectRef(xIssue.Resolution);
            retData.projection = CreateObjectRef(xIssue.Projection);
            retData.eta = CreateObjectRef(xIssue.ETA);
            retData.view_state = CreateObjectRef(xIssue.View_State);

            // --------------------------------------------
            // Set the people
            // --------------------------------------------
            retData.reporter = CreateAccountData(xIssue.Reporter);
            retData.handler = CreateAccountData(xIssue.Handler);

            // --------------------------------------------
            // Set the custom field values
            // --------------------------------------------
            if (xIssue.CustomFields.Count > 0)
            {
                List<CustomsFieldsData> fields = new List<CustomsFieldsData>();
                foreach (MantisCustomField currField in xIssue.CustomFields)
                {
                    fields.Add(new CustomsFieldsData()
                    {
                        field = new ObjectRef() { id = currField.Id, name = currField.Name },
                        value = currField.Value
                    });
                }
                retData.custom_fields = fields.ToArray();
            }

            return retData;
        }

        // --------------------------------------------
        // A reference by id, none when the id is empty
        // --------------------------------------------
        private static ObjectRef CreateObjectRef(string xId)
        {
            return string.IsNullOrEmpty(xId) ? null : new ObjectRef() { id = xId };
        }

        // --------------------------------------------
        // The account of a user, none when there is no user
        // --------------------------------------------
        private static AccountData CreateAccountData(MantisUser xUser)
        {
            return null == xUser ? null : new AccountData() { id = xUser.Id.ToString(), name = xUser.UserName, email = xUser.EMail };
        }

        #endregion
    }
}
