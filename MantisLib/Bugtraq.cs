using System;
using System.Collections.Generic;
using System.Linq;

using MantisLib.MantisService;
using MantisLib.Attachments;
using MantisLib.Lookups;
using MantisLib.Times;
using MantisLib.Users;
using MantisLib.Notes;
using MantisLib.Projects;
using MantisLib.PrimaryIssues;
using MantisLib.Filters;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using MantisLib.CustomFields;

namespace MantisLib
{
    public partial class Bugtraq
    {
        #region Methods

        /// <summary>
        /// Creates a mantis prime issue (essentially a mantis issue reduced to its most
        /// essential/required fields
        /// </summary>
        public static MantisPrimaryIssue CreatePrimaryIssue(int xID, string xSummary, string xDescription,
            string xStepsToReproduce, string xCategory, string xPriority)
        {
            // --------------------------------------------
            // Create a new primary issue
            // --------------------------------------------
            MantisPrimaryIssue newIssue = new MantisPrimaryIssue();

            // ------------------------------------------------------------
            // Set the core issue fields
            // ------------------------------------------------------------
            newIssue.ID = xID;
            newIssue.Summary = xSummary;
            newIssue.Description = xDescription;
            newIssue.Steps_To_Reproduce = xStepsToReproduce;
            newIssue.IsReopened = false;
            newIssue.IsMarkedForDelete = false;
            newIssue.Reporter = null;
            newIssue.IsCreate = false;
            newIssue.IsSelectedForUpdate = false;

            // ------------------------------------------------------------
            // Set the classification fields
            // ------------------------------------------------------------
            newIssue.Category = xCategory;
            newIssue.Priority = xPriority;
            newIssue.Severity = "";
            newIssue.Status = "";
            newIssue.Reproducibility = "";
            newIssue.Resolution = "";
            newIssue.Handler = null;

            // ------------------------------------------------------------
            // Set the private date member
            // ------------------------------------------------------------
            newIssue.DateSubmitted = DateTime.Now;
            newIssue.LastUpdate = DateTime.Now;

            // ------------------------------------------------------------
            // Set the view state and planning fields
            // ------------------------------------------------------------
            newIssue.View_State = "";
            newIssue.Projection = "";
            newIssue.ETA = "";

            // ------------------------------------------------------------
            // Set the display colors
            // ------------------------------------------------------------
            newIssue.SummaryColor = "crimson";
            newIssue.HelperColor = "darkcyan";
            newIssue.CategoryColor = "indigo";
            newIssue.DetailColor = "purple";
            newIssue.WatchColor = "peru";
            newIssue.BorderColor = "green";
            newIssue.SevColor = "royalblue";
            newIssue.RevColor = "seagreen";
            newIssue.StdColor = "sienna";

            // Set the bool derived from string
            newIssue.IsCreate = false;
            // Get the string values for the ids
            newIssue.ReproducibilityString = null;
            newIssue.PriorityString = null;
            newIssue.SeverityString = null;
            newIssue.StatusString = null;
            newIssue.ResolutionString = null;
            newIssue.ProjectionString = null;
            newIssue.ETAString = null;
     
            return newIssue;
        }

        /// <summary>
        /// Assigns the internal Ids based on the values. This will need to be done once the 
        /// lookups are all defined.
        /// </summary>
        public static void AssignInternalIdByValue(MantisPrimaryIssue xIssue, MantisLookup xLookups)
        {
            if (xIssue != null && xLookups != null) 
            {
                // --------------------------------------------
                // Derive the Ids from the names for the reproducibility
                // --------------------------------------------
                xIssue.Reproducibility = ExtractMantisValueFromName(xIssue.ReproducibilityString,
                    xLookups.Reproducibilities);

                // --------------------------------------------
                // Derive the Ids from the names for the priority
                // --------------------------------------------
                xIssue.Priority = ExtractMantisValueFromName(xIssue.PriorityString, xLookups.Priorities);
                
                // --------------------------------------------
                // Derive the Ids from the names for the severity
                // --------------------------------------------
                xIssue.Severity = ExtractMantisValueFromName(xIssue.SeverityString, xLookups.Severities);
                
                // --------------------------------------------
                // Derive the Ids from the names for the status
                // --------------------------------------------
                xIssue.Status = ExtractMantisValueFromName(xIssue.StatusString, xLookups.States);

                // --------------------------------------------
                // Derive the Ids from the names for the resolution
                // --------------------------------------------
                xIssue.Resolution = ExtractMantisValueFromName(xIssue.ResolutionString, xLookups.Resolutions);

                // --------------------------------------------
                // Derive the Ids from the names for the projection
                // --------------------------------------------
                xIssue.Projection = ExtractMantisValueFromName(xIssue.ProjectionString, xLookups.Projections);

                // --------------------------------------------
                // Derive the Ids from the names for the eta
                // --------------------------------------------
                xIssue.ETA = ExtractMantisValueFromName(xIssue.ETAString, xLookups.ETAs);
            }
        }

        /// <summary>
        /// Assigns the string values based on the internal Ids. This will need to be done once the 
        /// types have had all names defined.
        /// </summary>
        public static void AssignValueByInternalId(MantisPrimaryIssue xIssue, MantisLookup xLookups)
        {
            if (xIssue != null)
            {
                // --------------------------------------------
                // Derive the names from the ids for the reproducibility
                // --------------------------------------------
                xIssue.ReproducibilityString = ExtractMantisNameFromValue(xIssue.Reproducibility, 
                    xLookups.Reproducibilities);

                // --------------------------------------------
                // Derive the names from the ids for the priority
                // --------------------------------------------
                xIssue.PriorityString = ExtractMantisNameFromValue(xIssue.Priority, xLookups.Priorities);

                // --------------------------------------------
                // Derive the names from the ids for the severity
                // --------------------------------------------
                xIssue.SeverityString = ExtractMantisNameFromValue(xIssue.Severity, xLookups.Severities);

                // --------------------------------------------
                // Derive the names from the ids for the status
                // --------------------------------------------
                xIssue.StatusString = ExtractMantisNameFromValue(xIssue.Status, xLookups.States);

                // --------------------------------------------
                // Derive the names from the ids for the resolution
                // --------------------------------------------
                xIssue.ResolutionString = ExtractMantisNameFromValue(xIssue.Resolution, xLookups.Resolutions);

                // --------------------------------------------
                // Derive the names from the ids for the projection
                // --------------------------------------------
                xIssue.ProjectionString = ExtractMantisNameFromValue(xIssue.Projection, xLookups.Projections);

                // --------------------------------------------
                // Derive the names from the ids for the eta
                // --------------------------------------------
                xIssue.ETAString = ExtractMantisNameFromValue(xIssue.ETA, xLookups.ETAs);
            }
        }

        /// <summary>
        /// Converts the data value used by mantis to its textual string value
        /// </summary>
        public static string ExtractMantisNameFromValue(string xValue, Dictionary<int, string> xLookup)
        {
            // --------------------------------------------
            // Declare a return
            // --------------------------------------------
            string retString = null;

            if (!string.IsNullOrEmpty(xValue))
            {
                // --------------------------------------------
                // Get the dictionary entry for this value
                // --------------------------------------------
                retString = xLookup[(Int32.Parse(xValue))];
            }

            return retString;
        }

        /// <summary>
        /// Converts the string used to its numeric value for mantis
        /// </summary>
        public static string ExtractMantisValueFromName(string xName, Dictionary<int, string> xLookup)
        {
            // --------------------------------------------
            // Declare a return
            // --------------------------------------------
            string retValue = null;

            if (!string.IsNullOrEmpty(xName))
            {
                // --------------------------------------------
                // Go Through all of the items in the lookup
                // --------------------------------------------
                foreach (KeyValuePair<int, string> currPair in xLookup)
                {
                    // --------------------------------------------
                    // Determine if this value matches what we are looking for
                    // --------------------------------------------
                    if (xName.ToLower().Equals(currPair.Value.ToLower()))
                    {
                        retValue = currPair.Key.ToString();
                        break;
                    }
                }
            }

            return retValue;
        }

        /// <summary>
        /// Gets a Name Value Pair based on the integeral value of the enumeration.
        /// </summary>
        /// <param name="xSource">The reproducibility Enumeration to Get</param>
        /// <param name="xValue">The Value of the Enumeration to Get</param>
        /// <param name="xGetName">The Index of the Enumeration, this desides whether or not the Name or Value should be returned.</param>
        /// <returns>The Name or Value associated with this User Friendly Enumeration Value</returns>
        public static string GetEnumerationPairByValue(Dictionary<int, string> xSource, int xValue, bool xGetName)
        {
            // --------------------------------------------
            // Declare a return
            // --------------------------------------------
            string retValue = null;

            // --------------------------------------------
            // Go through the items in the source dictionary
            // --------------------------------------------
            if (xSource != null && xSource.ContainsKey(xValue))
            {
                retValue = xSource[xValue];
            }

            return retValue;
        }

        /// <summary>
        /// Converts the standard mantisBT date time to a valid .net time date structure
        /// </summary>
        /// <param name="xDateValue">The mantis BT date value (UNIX)</param>
        /// <returns>The converted date</returns>
        public static DateTime ConvertDateTime(string xDateValue)
        {
            // --------------------------------------------
            // Set the start date (UNIX TIME DATE)
            // --------------------------------------------
            DateTime dtStartTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);

            // --------------------------------------------
            // Convert the value into a double
            // --------------------------------------------
            double dateValue = double.Parse(xDateValue);

            // --------------------------------------------
            // Derive the span
            // --------------------------------------------
            TimeSpan tsTimeFromStart = TimeSpan.FromSeconds(dateValue);

            // --------------------------------------------
            // Convert to the .net time date structure
            // --------------------------------------------
            return dtStartTime.Add(tsTimeFromStart);
        }

        #endregion

        #region Account Methods

        /// <summary>
        /// Attempts to Log Into the mantisBT Service using the Login Parameters
        /// </summary>
        /// <param name="xAcctInfo">The login and password credentials</param>
        /// <param name="xIsAutoSelect">Whether the first project should be selected</param>
        public static void LoginAccount(MantisAccountInformation xAcctInfo, bool xIsAutoSelect)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();

            // --------------------------------------------
            // Get the data
            // --------------------------------------------
            try
            {
                ProjectData[] xProjectData = xMantisBugTracker.mc_projects_get_user_accessible(xAcctInfo.Username, xAcctInfo.Password);

                // --------------------------------------------------------
                // Login was successfull Update the Account Projects!!!
                // --------------------------------------------------------
                xAcctInfo.LogOnStatus = Enums.LOGIN_STATUS.SUCCESS;

                // --------------------------------------------
                // Reset the list if it exists
                // --------------------------------------------
                if (xAcctInfo.Projects == null)
                {
                    xAcctInfo.Projects = new List<MantisProject>();
                }
                xAcctInfo.Projects.Clear();

                // --------------------------------------------
                // Go through all the Returned Projects and Assign them to the Account 
                // --------------------------------------------
                foreach (ProjectData oneMantisProject in xProjectData)
                {
                    xAcctInfo.Projects.Add(CreateProject(oneMantisProject));
                }

                if (xIsAutoSelect)
                {
                    AutoSelectIssues(ref xAcctInfo);
                }

                // --------------------------------------------
                // Get the Mantis Version
                // --------------------------------------------
                string tempVersion = xMantisBugTracker.mc_version();
                xAcctInfo.MantisVersion = tempVersion.Substring(1, tempVersion.Length-1);

                // --------------------------------------------
                // Attempt to read the custom field definitions
                // --------------------------------------------
                if (xAcctInfo.CustomFields == null)
                {
                    // --------------------------------------------
                    // Attempt to Read the Custom Field Definitions
                    // --------------------------------------------
                    ReadFieldDefinitions(xAcctInfo);
                }
            }
            catch (Exception xEx)
            {
                // --------------------------------------------------------
                // The login was denied, we need to update the status
                // --------------------------------------------------------
                xAcctInfo.LogOnStatus = Enums.LOGIN_STATUS.FAILED;
            }
        }

        /// <summary>
        /// Creates a mantis projet from the project data of the service
        /// </summary>
        /// <param name="xProjectNode">project data</param>
        /// <returns>MantisProject</returns>
        public static MantisProject CreateProject(ProjectData xProjectNode)
        {
            // --------------------------------------------
            // Create the Mantis Project
            // --------------------------------------------
            MantisProject retProject = new MantisProject();

            // --------------------------------------------
            // Set all of the core properties
            // --------------------------------------------
            retProject.IssuesEnabled = xProjectNode.enabled;
            retProject.Id = xProjectNode.id;
            retProject.Name = xProjectNode.name;
            retProject.Description = xProjectNode.description;
            retProject.IsPublic = xProjectNode.view_state.id;
            retProject.ViewStatus = xProjectNode.view_state.name;

            // --------------------------------------------
            // Derive the categories from the project data
            // --------------------------------------------
            if (xProjectNode.category != null) 
            {
                foreach (string currCategory in xProjectNode.category) 
                {
                    Projects.Category retCat = new MantisLib.Projects.Category();
                    retCat.Name = currCategory;
                    retProject.Categories.Add(retCat);
                }
            }

            // --------------------------------------------
            // Derive the custom fields from the project data
            // --------------------------------------------
            if (xProjectNode.custom_fields != null) 
            {
                foreach (ProjectCustomFieldData fieldData in xProjectNode.custom_fields) 
                {
                    MantisCustomField childField = new MantisCustomField();
                    childField.Id = fieldData.field.id;
                    childField.Name = fieldData.field.name;
                    retProject.CustomFields.Add(childField);
                }
            }

            // --------------------------------------------
            // Return the complete project
            // --------------------------------------------
            return retProject;
        }

        // --------------------------------------------
        // Auto selects the first project and first filter
        // --------------------------------------------
        public static void AutoSelectIssues(ref MantisAccountInformation xAcctInfo)
        {
            // --------------------------------------------
            // Check to see if there is projects from the account
            // --------------------------------------------
            if (null != xAcctInfo && null != xAcctInfo.Projects && xAcctInfo.Projects.Count > 0)
            {
                // --------------------------------------------
                // Select the Top Most Project
                // --------------------------------------------
                xAcctInfo.SelectedProject = xAcctInfo.Projects[0];
            }
        }

        #endregion

        #region Issue Methods

        // ---------------------------------------------------
        // Deletes an issue from the service
        // ---------------------------------------------------
        public static void DeleteIssue(MantisAccountInformation xAcctInfo, string xIssueID)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();

            // --------------------------------------------
            // Parse the id into an int
            // --------------------------------------------
            int parsedIssueNumber = int.Parse(xIssueID);

            xMantisBugTracker.mc_issue_delete(xAcctInfo.Username, xAcctInfo.Password, parsedIssueNumber);
        }

        /// <summary>
        /// Creates a new issue on the mantis service
        /// </summary>
        /// <param name="xAcctInfo">Account where Issue is created</param>
        /// <param name="xIssue">The issue that should be used to make the Issue</param>
        public static void CreateOrUpdateIssues(MantisAccountInformation xAcctInfo, MantisPrimaryIssue xIssue)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();

            // --------------------------------------------------------------
            // Convert the issue into an issue data structure
            // --------------------------------------------------------------
            IssueData createdData = Bugtraq.CreateMantisIssueData(xIssue);

            // --------------------------------------------
            // Set update the issue based on whether or not we need to create it
            // --------------------------------------------
            if (xIssue.IsCreate) 
            {
                // --------------------------------------------------------------
                // Call the service and Create the Issue
                // --------------------------------------------------------------
                xMantisBugTracker.mc_issue_add(xAcctInfo.Username, xAcctInfo.Password, createdData);
                Bugtraq.ReadIssuesByFilter(xAcctInfo, false);
            }
            else 
            {
                // --------------------------------------------------------------
                // Call the service and Update the Issue
                // --------------------------------------------------------------
                xMantisBugTracker.mc_issue_update(xAcctInfo.Username, xAcctInfo.Password, xIssue.ID.ToString(), createdData);
            }
        }

        /// <summary>
        /// Reads issues from the mantisBT service, gets them from the account filter
        /// </summary>
        /// <param name="xAcctInfo">The login and password credentails</param>
        /// <param name="xIsHeaders">Whether only the issue headers should be read</param>
        public static void ReadIssuesByFilter(MantisAccountInformation xAcctInfo, bool xIsHeaders)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();
            int filterID = 0;

            // --------------------------------------------
            // Make certain a filter is selected, or none was found
            // --------------------------------------------
            if (null != xAcctInfo.SelectedProject)
            {
                // --------------------------------------------
                // Check to see if we have any MantisFilter objects
                // --------------------------------------------
                if (null != xAcctInfo.SelectedProject.Filters &&
                    xAcctInfo.SelectedProject.Filters.Count > 0 && null != xAcctInfo.SelectedProject.SelFilter)
                {
                    // --------------------------------------------
                    // Get me the zero base filter Id or the selected one if it exists
                    // --------------------------------------------
                    filterID = xAcctInfo.SelectedProject.Filters[0].Id;

                    if (null != xAcctInfo.SelectedProject.SelFilter)
                    {
                        // --------------------------------------------
                        // Set the selected filter to the user selected filter id
                        // --------------------------------------------
                        filterID = xAcctInfo.SelectedProject.SelFilter.Id;
                    }


                    // --------------------------------------------
                    // Clear the toss old filter values
                    // --------------------------------------------
                    xAcctInfo.SelectedProject.Filters[xAcctInfo.SelectedProject.Filters.IndexOf(
                        xAcctInfo.SelectedProject.SelFilter)].Issues.Clear();

                    if (xIsHeaders)
                    {
                        // --------------------------------------------
                        // Get the issue headers from the service
                        // --------------------------------------------
                        IssueHeaderData[] issueHeaders = xMantisBugTracker.mc_filter_get_issue_headers(xAcctInfo.Username, xAcctInfo.Password,
                            xAcctInfo.SelectedProject.Id, filterID, 1, 50);

                        TraverseHeaders(ref xAcctInfo, issueHeaders);
                    }
                    else
                    {
                        // --------------------------------------------
                        // Get the issues from the service
                        // --------------------------------------------
                        IssueData[] issueDatas = xMantisBugTracker.mc_filter_get_issues(xAcctInfo.Username, xAcctInfo.Password,
                            xAcctInfo.SelectedProject.Id, filterID, 1, 50);

                        TraverseIssueDatas(ref xAcctInfo, issueDatas);
                    }
                }

                // --------------------------------------------
                // Check to see if we have any MantisCategoryFilter objects
                // --------------------------------------------
                if (null != xAcctInfo.SelectedProject.CategoryFilters &&
                    xAcctInfo.SelectedProject.CategoryFilters.Count > 0)
                {
                    // --------------------------------------------
                    // Iterate over project filters
                    // --------------------------------------------
                    foreach (MantisCategoryFilter catFilter in xAcctInfo.SelectedProject.CategoryFilters)
                    {
                        // --------------------------------------------
                        // Mark the project as not having been loadeds
                        // --------------------------------------------
                        catFilter.HasIssuesBeenLoaded = false;
                    }
                }
            }
        }

        // --------------------------------------------
        // Traverses the returned header datas and gets the required data
        // --------------------------------------------
        public static void TraverseHeaders(ref MantisAccountInformation xAcctInfo, IssueHeaderData[] xHeaderDatas)
        {
            // --------------------------------------------
            // Go Through the Returned Issue Headers
            // --------------------------------------------
            foreach (IssueHeaderData headerData in xHeaderDatas)
            {
                xAcctInfo.SelectedProject.SelFilter.Issues.Add(CreatePrimaryIssue(headerData.id,
                    headerData.summary, "", "", "", ""));
            }
        }

        // --------------------------------------------
        // Traverses the returned issue datas and gets the required data
        // --------------------------------------------
        public static void TraverseIssueDatas(ref MantisAccountInformation xAcctInfo, IssueData[] xIssueDatas)
        {
            // --------------------------------------------
            // Go Through the Returned Issues
            // --------------------------------------------
            foreach (IssueData mantisData in xIssueDatas)
            {
                MantisPrimaryIssue newIssue = CreatePrimaryIssue(mantisData.id, mantisData.summary, mantisData.description, mantisData.steps_to_reproduce, "", "");

                // --------------------------------------------------------------
                // Parse out all of the grunge work
                // --------------------------------------------------------------
                ParseMantisIssueData(mantisData, ref newIssue);

                // --------------------------------------------
                // Add this issue to our currently selected extract dialog filter
                // --------------------------------------------
                xAcctInfo.SelectedProject.SelFilter.Issues.Add(newIssue);
            }
        }

        /// <summary>
        /// Picks Out All of the Pertinent Data From the Issue Data and Assigns it to the
        /// items in the Mantis Primary Issue
        /// </summary>
        /// <param name="xMantisData">The Issue Data of the service</param>
        /// <param name="xPrimaryIssue">The Issue </param>
        public static void ParseMantisIssueData(IssueData xMantisData, ref MantisPrimaryIssue xPrimaryIssue)
        {
            // --------------------------------------------
            // Assume the string values are not being used in the service
            // --------------------------------------------
            xPrimaryIssue.ReproducibilityString = null;
            xPrimaryIssue.PriorityString = null;
            xPrimaryIssue.StatusString = null;

            // --------------------------------------------
            // Get all of the custom fields
            // --------------------------------------------
            if (null != xMantisData && null != xMantisData.custom_fields)
            {
                foreach (CustomsFieldsData currField in xMantisData.custom_fields)
                {
                    if (null != currField && null != currField.field
                        && null != currField.field.id && null != currField.field.name)
                    {
                        MantisCustomField newData = new MantisCustomField();
                        newData.Id = currField.field.id;
                        newData.Name = currField.field.name;
                        newData.Value = currField.value;
                        xPrimaryIssue.CustomFields.Add(newData);
                    }
                }
            }

            // --------------------------------------------
            // Get all of the attachments
            // --------------------------------------------
            if (null != xMantisData && null != xMantisData.attachments)
            {
                foreach (AttachmentData currField in xMantisData.attachments)
                {
                    if (null != currField && null != currField.id)
                    {
                        CreateIssueAttachment newData = new CreateIssueAttachment();
                        newData.Source = currField.id.ToString();
                        newData.Base64data = currField.content;
                        xPrimaryIssue.Attachments.Add(newData);
                    }
                }
            }

            // --------------------------------------------
            // Get all of the notes
            // --------------------------------------------
            if (null != xMantisData && null != xMantisData.notes)
            {
                foreach (IssueNoteData currField in xMantisData.notes)
                {
                    if (null != currField)
                    {
                        CreateMantisNote newData = new CreateMantisNote();
                        newData.Note = currField.text;
                        newData.NoteID = currField.id;
                        newData.Source = currField.reporter.name;
                        newData.TimeDate = ConvertDateTime(currField.last_modified);

                        // --------------------------------------------
                        // Get all of the attachments
                        // --------------------------------------------
                        if (null != currField.attachments)
                        {
                            if (null == newData.Attachments)
                            {
                                newData.Attachments = new List<CreateIssueAttachment>();
                            }

                            foreach (AttachmentData currAtt in currField.attachments)
                            {
                                if (null != currAtt && null != currAtt.id && null != currAtt.id)
                                {
                                    CreateIssueAttachment newAtt = new CreateIssueAttachment();
                                    newAtt.Source = currAtt.id.ToString();
                                    newAtt.Base64data = currAtt.content;
                                    newData.Attachments.Add(newAtt);
                                }
                            }
                        }

                        xPrimaryIssue.Notes.Add(newData);
                    }
                }
            }

            // --------------------------------------------
            // Get all of the Ids for reproducibility
            // --------------------------------------------
            if (null != xMantisData.reproducibility)
            {
                xPrimaryIssue.Reproducibility = xMantisData.reproducibility.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for Priority
            // --------------------------------------------
            if (null != xMantisData.priority)
            {
                xPrimaryIssue.Priority = xMantisData.priority.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for Severity
            // --------------------------------------------
            if (null != xMantisData.severity)
            {
                xPrimaryIssue.Severity = xMantisData.severity.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for Status
            // --------------------------------------------
            if (null != xMantisData.status)
            {
                xPrimaryIssue.Status = xMantisData.status.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for Resolution
            // --------------------------------------------
            if (null != xMantisData.resolution)
            {
                xPrimaryIssue.Resolution = xMantisData.resolution.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for Projection
            // --------------------------------------------
            if (null != xMantisData.projection)
            {
                xPrimaryIssue.Projection = xMantisData.projection.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Ids for ETA
            // --------------------------------------------
            if (null != xMantisData.eta)
            {
                xPrimaryIssue.ETA = xMantisData.eta.id.ToString();
            }

            // --------------------------------------------
            // Get all of the Category
            // --------------------------------------------
            xPrimaryIssue.Category = xMantisData.category;

            // --------------------------------------------
            // Get all of the Tags
            // --------------------------------------------
            if (null != xMantisData)
            {
                if (null != xMantisData.tags)
                {
                    foreach (TagData currTag in xMantisData.tags)
                    {
                        MantisTag newTag = new MantisTag(currTag.id, currTag.name);
                        xPrimaryIssue.Tags.Add(newTag);
                    }
                }
            }

            // --------------------------------------------
            // Set the product version
            // --------------------------------------------
            if (null != xMantisData)
            {
                xPrimaryIssue.Version = xMantisData.version;
                xPrimaryIssue.OS = xMantisData.os;
                xPrimaryIssue.OS_Build = xMantisData.os_build;
            }
        }

        #endregion

        #region Lookup Methods

        /// <summary>
        /// Gets master lookups, reads them from the disk storage
        /// </summary>
        /// <param name="xAcctInfo">The login and password credentails</param>
        /// <param name="xLookups">The MantisLookups to retrieve</param>
        public static void ReadMasterLookups(MantisAccountInformation xAcctInfo, MantisLookup xLookups)
        {
            // --------------------------------------------
            // Inform the bugtraq service to retrieve them from disk
            // --------------------------------------------
            Bugtraq.ReadMasterLookupsFromDisk(xAcctInfo, xLookups);
        }

        /// <summary>
        /// Gets master lookups from the mantisBT service, stores them so that now we can
        /// work offline without harrassing Mantis' services!
        /// </summary>
        /// <param name="xAcctInfo">The login and password credentails</param>
        /// <param name="xLookups">The MantisLookups to retrieve</param>
        public static void ReadMasterLookupsFromService(MantisAccountInformation xAcctInfo, MantisLookup xLookups)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();

            // --------------------------------------------
            // Derive the Severities
            // --------------------------------------------
            ObjectRef[] severityList = xMantisBugTracker.mc_enum_severities(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Severity Lists
            // --------------------------------------------
            xLookups.Severities = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef severity in severityList)
            {
                xLookups.Severities.Add(int.Parse(severity.id), severity.name);
            }

            // --------------------------------------------
            // Derive the Priorities
            // --------------------------------------------
            ObjectRef[] priorityList = xMantisBugTracker.mc_enum_priorities(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Priorities Lists
            // --------------------------------------------
            xLookups.Priorities = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef priority in priorityList)
            {
                xLookups.Priorities.Add(int.Parse(priority.id), priority.name);
            }

            // --------------------------------------------
            // Derive the Projections
            // --------------------------------------------
            ObjectRef[] projectionList = xMantisBugTracker.mc_enum_projections(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Projections Lists
            // --------------------------------------------
            xLookups.Projections = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef projection in projectionList)
            {
                xLookups.Projections.Add(int.Parse(projection.id), projection.name);
            }

            // --------------------------------------------
            // Derive the ETAs
            // --------------------------------------------
            ObjectRef[] etaList = xMantisBugTracker.mc_enum_etas(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the ETAs Lists
            // --------------------------------------------
            xLookups.ETAs = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef eta in etaList)
            {
                xLookups.ETAs.Add(int.Parse(eta.id), eta.name);
            }

            // --------------------------------------------
            // Derive the View States
            // --------------------------------------------
            ObjectRef[] viewStateList = xMantisBugTracker.mc_enum_view_states(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the View States Lists
            // --------------------------------------------
            xLookups.ViewStates = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef viewState in viewStateList)
            {
                xLookups.ViewStates.Add(int.Parse(viewState.id), viewState.name);
            }

            // --------------------------------------------
            // Derive the Reproducibilities
            // --------------------------------------------
            ObjectRef[] reproList =
                xMantisBugTracker.mc_enum_reproducibilities(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Repro Lists
            // --------------------------------------------
            xLookups.Reproducibilities = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef reproObject in reproList)
            {
                xLookups.Reproducibilities.Add(int.Parse(reproObject.id), reproObject.name);
            }

            // --------------------------------------------
            // Derive the Resolutions
            // --------------------------------------------
            ObjectRef[] resList = xMantisBugTracker.mc_enum_resolutions(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Resolution Lists
            // --------------------------------------------
            xLookups.Resolutions = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef resObject in resList)
            {
                xLookups.Resolutions.Add(int.Parse(resObject.id), resObject.name);
            }

            // --------------------------------------------
            // Derive the Statuss
            // --------------------------------------------
            ObjectRef[] statusList = xMantisBugTracker.mc_enum_status(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Status Lists
            // --------------------------------------------
            xLookups.States = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef stateObject in statusList)
            {
                xLookups.States.Add(int.Parse(stateObject.id), stateObject.name);
            }

            // --------------------------------------------
            // Derive the Access level
            // --------------------------------------------
            ObjectRef[] accessLevelList =
                xMantisBugTracker.mc_enum_access_levels(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Acess Lists
            // --------------------------------------------
            xLookups.AccessLevels = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (ObjectRef accessLevelObject in accessLevelList)
            {
                xLookups.AccessLevels.Add(int.Parse(accessLevelObject.id), accessLevelObject.name);
            }

            // ----------------------------------------------------------------------
            // Were going to do some hacking
            // the service does not provide a way to get the access levels (from admin view)
            // ----------------------------------------------------------------------
            xLookups.AccessLevels = new Dictionary<int, string>();
            xLookups.AccessLevels.Add(10, "View Access");
            xLookups.AccessLevels.Add(25, "Update Access");
            xLookups.AccessLevels.Add(40, "Administration");
            xLookups.AccessLevels.Add(90, "Submitter/Contributor Access");

            // --------------------------------------------
            // Get the Users Accessible From Service
            // --------------------------------------------
            UserData[] users = xMantisBugTracker.mc_project_get_users(xAcctInfo.Username, xAcctInfo.Password,
                xAcctInfo.SelectedProject.Id);

            // --------------------------------------------
            // Make certain there is a users list
            // --------------------------------------------
            if (null == xAcctInfo.SelectedProject.Users)
            {
                xAcctInfo.SelectedProject.Users = new List<MantisUser>();
            }

            // --------------------------------------------
            // Reset the Users Lists
            // --------------------------------------------
            xAcctInfo.SelectedProject.Users.Clear();

            // --------------------------------------------
            // Go through the acquired referencesss
            // --------------------------------------------
            foreach (UserData user in users)
            {
                // --------------------------------------------
                // Create a new mantis User
                // --------------------------------------------
                MantisUser newUser = new MantisUser();

                // --------------------------------------------
                // Set the new user properties
                // --------------------------------------------
                newUser.Id = user.id;
                newUser.EMail = user.email;
                newUser.Source = user.source;
                newUser.UserName = user.name;

                // --------------------------------------------
                // Add the user to the existing collection
                // --------------------------------------------
                xAcctInfo.SelectedProject.Users.Add(newUser);
            }

            // --------------------------------------------
            // Derive the Accessible Users
            // --------------------------------------------
            UserProfileData[] userList =
                xMantisBugTracker.mc_user_profiles_get_all(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Reset the Users Lists
            // --------------------------------------------
            xLookups.Users = new Dictionary<int, string>();

            // --------------------------------------------
            // Go through the acquired references
            // --------------------------------------------
            foreach (UserProfileData userProObject in userList)
            {
                xLookups.Users.Add(userProObject.id, userProObject.real_name);
            }
        }

        /// <summary>
        /// Gets master lookups from the mantisBT disk storage
        /// </summary>
        /// <param name="xAcctInfo">The login and password credentails</param>
        /// <param name="xLookups">The MantisLookups to retrieve</param>
        public static void ReadMasterLookupsFromDisk(MantisAccountInformation xAcctInfo, MantisLookup xLookups)
        {
            // ------------------------------------------------------------
            // Read all of the enumerations from the mantisBT disk storage
            // ------------------------------------------------------------
            xLookups.ReadMantisLookupsFromFile();
        }

        /// <summary>
        /// Reads the Custom Field Definitions for the Account
        /// </summary>
        /// <param name="xAcctInfo">The information for the account</param>
        public static void ReadFieldDefinitions(MantisAccountInformation xAcctInfo)
        {
            // --------------------------------------------
            // Create the service
            // --------------------------------------------
            MantisConnect xMantisBugTracker = new MantisConnect();

            // --------------------------------------------
            // Create space for the fields
            // --------------------------------------------
            xAcctInfo.CustomFields = new Dictionary<int, string>();

            // --------------------------------------------
            // Get me the custom field Enums
            // --------------------------------------------
            ObjectRef[] customTypes = xMantisBugTracker.mc_enum_custom_field_types(xAcctInfo.Username, xAcctInfo.Password);

            // --------------------------------------------
            // Add the Single Selection to the definitions last
            // --------------------------------------------
            xAcctInfo.CustomFields.Add(int.Parse(customTypes[7].id), customTypes[7].name);
        }

        #endregion
    }
}
