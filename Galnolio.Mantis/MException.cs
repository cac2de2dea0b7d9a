/*
 * Appends a text report for an exception to a per-session file: a header of platform values from
 * Config, then the message and stack trace of the exception and of each inner exception. Config
 * and SessionIdentifier must be set before LogException, since both feed the path and the header.
 */
using System;
using System.Text;
using System.IO;

namespace Galnolio.Mantis
{
    public class MException : IMException
    {
        #region Public Properties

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

        public void LogException(Exception ex)
        {
            String platformInformation = this.GetPlatformInformation();
            String stackTrace = this.GetStacktrace(ex);

            String description = String.Format("{0}\r\n{1}", platformInformation, stackTrace);
            // The same session id always gives the same file; for example, DirectoryPath "logs"
            // and id "42" yield logs/Stacktrace-42.txt, so later reports append below earlier
            // ones.
            String filePath = String.Format("{0}/Stacktrace-{1}.txt", this.Config.DirectoryPath, this.SessionIdentifier);

            try
            {
                // Any I/O failure is swallowed, so the caller never sees an exception from
                // logging.
                File.AppendAllText(filePath, description, Encoding.UTF8);
            }
            catch (Exception)
            {

            }
        }

        #endregion

        #region Private Methods

        private String GetPlatformInformation()
        {
            String information = String.Empty;

            information += String.Format("Platform: {0}\r\n", this.Config.Platform);
            information += String.Format("OS: {0}\r\n", this.Config.OS);
            information += String.Format("Build: {0}\r\n", this.Config.Build);
            information += String.Format("Device identifier: {0}\r\n", this.Config.DeviceID);

            return information;
        }

        private String GetStacktrace(Exception ex)
        {
            String stacktrace = String.Empty;

            // Walks from outermost to innermost; each level adds its message and then its stack
            // trace, each followed by a newline.
            while (ex != null)
            {
                stacktrace += ex.Message;
                stacktrace += Environment.NewLine;
                stacktrace += ex.StackTrace;
                stacktrace += Environment.NewLine;

                ex = ex.InnerException;
            }

            return stacktrace;
        }

        #endregion
    }
}
