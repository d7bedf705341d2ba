/*
 * Defines the Get-SDSupportData PowerShell cmdlet, which writes a new ApplicationSupportData
 * object to the pipeline for each processed record.
 */
namespace Logger.CmdLets
{
    using System.Management.Automation;

    using Logger.Resources;

    [Cmdlet(VerbsCommon.Get, "SDSupportData")]
    public class GetAppData : Cmdlet
    {
        protected override void ProcessRecord()
        {
            this.WriteObject(new ApplicationSupportData());
        }
    }
}
