/*
 * Routes diagnostics for the application through one shared object that owns a publisher, an
 * exception recorder and a checkpoint log. Assigning Config or SessionIdentifier here copies the
 * value into all three parts, so they always agree. Exceptions are always recorded, but log calls
 * run only when checkpoints are enabled in the settings.
 */
using System;

namespace Galnolio.Mantis
{
    public class Mantis : IMException, IMLog, IMantisPublisher, IMantis
    {
        static Mantis instance=null;
        static readonly object instanceSync = new object();

        /// <summary>
        /// The object is created on first read, and every later read returns that same object, so
        /// all callers share one configuration and one session identifier.
        /// </summary>
        static public Mantis Instance
        {
            get
            {
                lock (instanceSync)
                {
                    if (instance==null)
                    {
                        instance = new Mantis();
                    }
                    return instance;
                }
            }
        }

        public Configuration Config { 
            get { return _config; } 
            // Config stays null until assigned; each assignment is also pushed to the publisher,
            // exception recorder and log.
            set { 
                _config = value;
                _publisher.Config = value;
                _mException.Config = value;
                _mLog.Config = value;
            } 
        }
        
        private Configuration _config;

        public string SessionIdentifier
        {
            get { return _sessionID; }
            set
            {
                _sessionID = value;

                _publisher.SessionIdentifier = value;
                _mException.SessionIdentifier = value;
                _mLog.SessionIdentifier = value;
            }
        }

        private string _sessionID;

        private MantisPublisher _publisher;
        private MException _mException;
        private MLog _mLog;

        /// <summary>
        /// The parts must exist before SessionIdentifier is assigned, because its setter writes
        /// into each of them.
        /// </summary>
        private Mantis() 
        {
            _publisher = new MantisPublisher();
            _mException = new MException();
            _mLog = new MLog();

            SessionIdentifier = GetSessionIdentifier();
        }

        #region Mantis
        public void Publish()
        {
            _publisher.Publish();
        }

        public void LogException(Exception ex)
        {
            _mException.LogException(ex);
        }

        public void WriteToLog(string message, int stackTraceLevel = 1)
        {
            // Config must be assigned before any log call; when checkpoints are off, the message
            // is dropped.
            if (Instance.Config.CheckpointsEnabled)
            {
                _mLog.WriteToLog(message, stackTraceLevel);
            }
        }

        public void BeginLog()
        {
            if (Instance.Config.CheckpointsEnabled)
            {
                // A fresh identifier is assigned before the log begins, so the new session is
                // marked with it.
                SessionIdentifier = GetSessionIdentifier();
                _mLog.BeginLog();
            }
        }

        public void EndLog()
        {
            if (Instance.Config.CheckpointsEnabled)
            {
                _mLog.EndLog();
            }
        }
        #endregion
        
        /// <summary>
        /// Returns ten characters, one per entry in the digit set, each drawn independently so
        /// digits can repeat, for example "4401938271".
        /// </summary>
        private string GetSessionIdentifier()
        {
            string digits = "0123456789";
            Char[] chars = new Char[digits.Length];
            Random random = new Random();
            for (int i = 0; i < digits.Length; i++)
            {
                chars[i] = digits[random.Next(digits.Length)];
            }
            return new string(chars);
        }

    }
}
