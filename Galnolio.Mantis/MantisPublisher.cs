/*
 * Uploads report files from one configured directory as new issues: each file whose name contains
 * "Stacktrace" or "Log" becomes the attachment of an issue in the matching category. A file is
 * deleted only after its upload returns no exception. Errors for a single file are swallowed, so
 * the scan moves on to the next file.
 */
using System;
using System.Linq;
using System.IO;

namespace Galnolio.Mantis
{
    public class MantisPublisher : IMantisPublisher
    {
        #region Public Properties

        /// <summary>
        /// Must be set before Publish is called, because it supplies the directory, both category
        /// names and the device, build and project details sent with each issue.
        /// </summary>
        public Configuration Config
        {
            get;
            set;
        }

        public String SessionIdentifier
        {
            get;
            set;
        }

        #endregion

        #region Public Methods

        public void Publish()
        {
            String[] files = Directory.GetFiles(Config.DirectoryPath);

            foreach (String file in files)
            {
                String fileName = Path.GetFileName(file);

                if (fileName.Contains("Stacktrace"))
                {
                    this.Publish(file, this.Config.ExceptionCategoryName);
                }

                // This check is independent of the one above, so a name containing both words,
                // such as "LogStacktrace.txt", is uploaded twice, once per category.
                if (fileName.Contains("Log"))
                {
                    this.Publish(file, this.Config.LogCategoryName);
                }
            }
        }

        #endregion

        #region Private Methods

        private void Publish(String filePath, String categoryName)
        {
            // Every exception is swallowed here, so one unreadable file or failed upload does not
            // stop the loop in Publish().
            try
            {
                String description = String.Format("Log ({0}) - {1} : {2} v{3}", this.Config.DeviceID, this.Config.Platform, this.Config.ProjectName, this.Config.Build);

                /* Include attachment */
                MantisLib.MantisAttachment attachment = new MantisLib.MantisAttachment
                {
                    FileName = filePath.Substring(filePath.LastIndexOf(Path.DirectorySeparatorChar)).Trim(Path.DirectorySeparatorChar),
                    FileType = MantisLib.MantisAttachment.GetTypeFromFileName(filePath),
                    FileContent = File.ReadAllBytes(filePath)
                };

                /* Publish */
                MantisLib.ServiceHandler.SetupCategory(categoryName);

                MantisLib.ServiceHandler.SetupRequiredConfiguration(this.Config.OS, this.Config.Build, this.Config.Platform, this.Config.ProjectName, this.Config.ProjectId);

                MantisLib.ServiceHandler handler = new MantisLib.ServiceHandler();

                MantisLib.MantisResult result = handler.SVC_MC_IssueAdd(description, "File in attachment", MantisLib.ServiceData.Reproducibilities.N_A, MantisLib.ServiceData.Priorities.NORMAL, MantisLib.ServiceData.Status.NEW, MantisLib.ServiceData.Severities.MINOR, new MantisLib.MantisAttachment[] { attachment });

                // A file whose upload reports an exception is kept in the directory and picked up
                // again by the next Publish() call.
                if (result.Exception == null)
                {
                    File.Delete(filePath);
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
