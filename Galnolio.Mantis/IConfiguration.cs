/*
 * Contract for the same settable values Configuration carries; IMantis exposes the concrete
 * Configuration type rather than this interface.
 */
using System;

namespace Galnolio.Mantis
{
    public interface IConfiguration
    {
        String OS { get; set; }
        String Build { get; set; }
        String Platform { get; set; }
        String DeviceID { get; set; }
        String ProjectName { get; set; }
        String ProjectId { get; set; }
        String DirectoryPath { get; set; }
        Boolean CheckpointsEnabled { get; set; }
        String LogCategoryName { get; set; }
        String ExceptionCategoryName { get; set; }
    }
}
