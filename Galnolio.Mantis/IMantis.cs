/*
 * Shared logger members; shown implementations put SessionIdentifier into their file names.
 */
using System;

namespace Galnolio.Mantis
{
    public interface IMantis
    {
        Configuration Config { get; set; }

        String SessionIdentifier { get; set; }
    }
}
