/*
 * Contract for recording an exception using the shared IMantis settings.
 */
using System;

namespace Galnolio.Mantis
{
    public interface IMException : IMantis
    {
        void LogException(Exception ex);
    }
}
