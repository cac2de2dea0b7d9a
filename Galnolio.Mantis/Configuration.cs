/*
 * Plain settable container for device, build, project and log-directory values; MException reads
 * Platform, OS, Build, DeviceID and DirectoryPath from it, and MLog reads DirectoryPath.
 */
using System;

namespace Galnolio.Mantis
{
    public class Configuration : IConfiguration
    {
        public String OS { get; set; }
        public String Build { get; set; }
        public String Platform { get; set; }
        public String DeviceID { get; set; }
        public String ProjectName { get; set; }
        public String ProjectId { get; set; }
        public String DirectoryPath { get; set; }
        public Boolean CheckpointsEnabled { get; set; }
        public String LogCategoryName { get; set; }
        public String ExceptionCategoryName { get; set; }
    }
}
