using System.Management.Automation;


using PowerShellLibrary.Client.Factory;
using System.Management.Automation.Runspaces;
using StorageTypeLibrary.Type;
using Storage.Terms.Properties;


namespace PowerShellLibrary.Statistics
{
    /// <summary>
    /// Get the performance counters of the Storage System
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDCounter", DefaultParameterSetName = "SDPerfDataParameter")]
    class VolumeStatisticsCmdlet : Cmdlet 
    {
    }

}
