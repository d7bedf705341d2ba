/*
 * Writes the Statistics object of each drive piped in, unchanged. Drive is mandatory and bound
 * from the pipeline by value, so ProcessRecord runs once for every piped drive and writes one
 * statistics object for it.
 */
using System.Management.Automation;
using PowerShellLibrary.Commands;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;


namespace PowerShellLibrary.Commands.Drive
{
    /// <summary>
    /// Gets a drive's performance statistics from the storage array.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDDiskPerformanceStatistics")]
    public class GetDriveStatistics : PowerShellLibrary.Commands.CmdletBase
    {
        [Parameter(Position = 0, Mandatory = true,
                   ValueFromPipelineByPropertyName = false,
                   ValueFromPipeline = true,
                   HelpMessage = "The drive to get the statistics from")]
        [ValidateNotNullOrEmpty()]
        public IDiskDrive Drive
        {
            get;
            set;
        }

        #region CmdletBase Members

        protected override void ProcessRecord()
        {
            WriteObject(Drive.Statistics);
        }

        #endregion
    }
}
