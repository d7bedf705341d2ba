/*
 * Registers a cmdlet class under the Get verb and the SDCounter noun, with SDPerfDataParameter as
 * its default parameter set.
 */
using System.Management.Automation;
using PowerShellLibrary.Client;

namespace PowerShellLibrary.Statistics
{
    [Cmdlet(VerbsCommon.Get, "SDCounter",
    DefaultParameterSetName = "SDPerfDataParameter")]
    class VolumeStatisticsCmdlet : Cmdlet
    {
    }
}
