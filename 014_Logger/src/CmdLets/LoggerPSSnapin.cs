/*
 * Describes the logger's PowerShell snap-in for registration, taking its name, vendor and
 * description from the shared Resources strings rather than literals.
 */
namespace Logger.CmdLets
{
    using System.ComponentModel;
    using System.Management.Automation;

    using Storage.Terms.Properties;

    /// <summary>
    /// RunInstaller(true) lets installer tools such as InstallUtil find this class and register the
    /// snap-in with PowerShell.
    /// </summary>
    [RunInstaller(true)]
    public class LoggerPSSnapin : PSSnapIn
    {
        public override string Name
        {
            get
            {
                return Resources.POSH_SNAPIN_LOGGER_NAME;
            }
        }

        public override string Vendor
        {
            get
            {
                return Resources.POSH_SNAPIN_LOGGER_VENDOR;
            }
        }

        public override string VendorResource
        {
            get
            {
                return Resources.POSH_SNAPIN_LOGGER_VENDOR_RESOURCE;
            }
        }

        public override string Description
        {
            get
            {
                return Resources.POSH_SNAPIN_LOGGER_DESCRIPTION;
            }
        }

        public override string DescriptionResource
        {
            get
            {
                return Resources.POSH_SNAPIN_LOGGER_DESCRIPTION_RESOURCE;
            }
        }
    }
}
