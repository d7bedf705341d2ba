/*
 * Describes a PowerShell snap-in. RunInstaller(true) lets the installer tool run the PSSnapIn
 * installer to register the assembly. Each property returns a text from the resource class aliased
 * as Strings.
 */
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.ComponentModel;
using Strings = Storage.Terms.Properties.Resources;

namespace PowerShellLibrary
{
    [RunInstaller(true)]
    public class ZENMETIXPowerShellSnapIn : PSSnapIn
    {
        public override string Name
        {
            get { return Strings.POSH_SNAPIN_NAME; }
        }

        public override string Vendor
        {
            get { return Strings.POSH_SNAPIN_VENDOR; }
        }

        /// <summary>
        /// The Resource variants hold resource references that PowerShell can resolve to localized
        /// text in place of the plain Vendor and Description values.
        /// </summary>
        public override string VendorResource
        {
            get { return Strings.POSH_SNAPIN_VENDOR_RESOURCE; }
        }

        public override string Description
        {
            get { return Strings.POSH_SNAPIN_DESCRIPTION; }
        }

        public override string DescriptionResource
        {
            get { return Strings.POSH_SNAPIN_DESCRIPTION_RESOURCE; }
        }
    }
}
