/*
 * Appends timestamped, caller-tagged lines to a per-session log file shared by several threads.
 * BeginLog opens the writer, WriteToLog queues an entry and drains the queue into the writer, and
 * EndLog closes the writer. Entries written while no writer is open stay queued until a later call
 * after BeginLog. All failures are swallowed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace Galnolio.Mantis
{
    /*Thread safety design since MLog is designed to be used in a multi-threaded environment.*/
    public class MLog : IMLog
    {
        #region Private Members

        /// <summary>
        /// Guards both _textWriter and _logQueue, so opening, closing and writing do not
        /// interleave.
        /// </summary>
        private Object _sync = new Object();

        private TextWriter _textWriter;

        private Queue<String> _logQueue;

        #endregion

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

        #region Constructor

        public MLog()
        {
            this._logQueue = new Queue<String>();
        }

        #endregion
        #region Public Methods

        public void BeginLog()
        {
            String filePath = String.Format("{0}/Log-{1}.txt", this.Config.DirectoryPath, this.SessionIdentifier);

            try
            {
                lock (this._sync)
                {
                    // A second BeginLog keeps the existing writer; only the first call opens
                    // Log-{id}.txt for appending.
                    if (this._textWriter == null)
                    {
                        this._textWriter = StreamWriter.Synchronized(File.AppendText(filePath));
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public void EndLog()
        {
            try
            {
                lock (this._sync)
                {
                    if (this._textWriter != null)
                    {
                        this._textWriter.Close();
                        this._textWriter.Dispose();
                        // Nulling the field lets a later BeginLog reopen the file, and makes
                        // WriteToLog leave entries queued.
                        this._textWriter = null;
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        public void WriteToLog(String message, Int32 stackTraceLevel = 1)
        {
            try
            {
                String className = String.Empty;
                String methodName = String.Empty;

                StackTrace stackTrace = new StackTrace();
                try
                {
                    // Frame 0 is WriteToLog itself, so the default level 1 reads frame 2, two
                    // calls above it; a missing frame leaves both names empty.
                    MethodBase method = stackTrace.GetFrame(stackTraceLevel + 1).GetMethod();
                    className = method.ReflectedType.Name;
                    methodName = method.Name;
                }
                catch (Exception)
                {

                }

                // The "ff" specifier gives hundredths of a second, so the time ends in a two-digit
                // fraction after a colon.
                String date = String.Format("{0} {1}", DateTime.Now.ToString("yyyy-MM-dd"), DateTime.Now.ToString("HH:mm:ss:ff"));
                String thread = Thread.CurrentThread.ManagedThreadId.ToString();

                String logEvent = String.Format("{0} {1} {2} {3} {4}", date, thread, className, methodName, message);

                lock (this._sync)
                {
                    this._logQueue.Enqueue(logEvent);
                }

                // Drains everything queued, including entries left over from earlier calls made
                // while no writer was open.
                while (this._logQueue.Count > 0)
                {
                    lock (this._sync)
                    {
                        if (this._textWriter != null)
                        {
                            this._textWriter.Write(this._logQueue.Dequeue() + "\r\n");
                            this._textWriter.Flush();
                        }
                        else
                        {
                            // Without a writer the loop stops, so the entry stays queued rather
                            // than being dropped.
                            break;
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
