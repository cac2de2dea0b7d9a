/*
 * Contract for a session log: BeginLog opens, WriteToLog writes, EndLog closes.
 */
using System;

namespace Galnolio.Mantis
{
    public interface IMLog : IMantis
    {
        void WriteToLog(String message, Int32 stackTraceLevel);
        void BeginLog();
        void EndLog();
    }
}
