using System;
using System.Net;
using Microsoft.Win32;
using Storage.Terms.Properties;

namespace Logger.Resources
{
    using Resources = Storage.Terms.Properties.Resources;

    /// <summary>
    /// Supplies registry locations, event log names, the host name and dated output names for log
    /// gathering.
    /// </summary>
    public class ApplicationSupportData
    {
        private const string DEFAULT_INSTALL_PATH = ".";
        public ApplicationSupportData()
        {
            // The date is captured once, so every dated name from one instance carries the same
            // timestamp.
            FormattedDate = DateTime.Now.ToString(Resources.LOG_GATHER_FILE_DATEFORMAT);
        }

        private string FormattedDate { get; set; }

        public string BaseRegistryPath
        {
            get
            {
                return Resources.REGISTRY_PATH_ROOT_SHORT;
            }
        }

        /// <summary>
        /// Gets the registry key install directory.
        /// </summary>
        /// <value>
        /// The registry key install directory.
        /// </value>
        public string RegistryKeyInstallDirectory
        {
            get
            {
                return Resources.REGISTRY_KEY_INSTALLPATH;
            }
        }

        /// <summary>
        /// Gets the installation path.
        /// </summary>
        /// <value>
        /// The installation path.
        /// </value>
        public string InstallationPath
        {
            get
            {
                // Registry.GetValue returns the default when the value is absent and null when the
                // key is absent, hence the second fallback. A value that is not a string makes the
                // cast throw.
                var regPath = (string)Registry.GetValue(Resources.REGISTRY_PATH_ROOT, this.RegistryKeyInstallDirectory, DEFAULT_INSTALL_PATH);

                return regPath ?? DEFAULT_INSTALL_PATH;
            }
        }

        /// <summary>
        /// Gets the event log file mask.
        /// </summary>
        /// <value>
        /// The event log file mask.
        /// </value>
        public string EventLogFileMask
        {
            get
            {
                // "*" takes the place of the date, so this mask matches the files
                // FileOutVendorEvents names, whatever their date.
                return string.Format(Resources.LOG_GATHER_EVENTLOG_FILENAME, Resources.LOG_EVENT_SERVER_LOG_NAME, "*");
            }
        }


        /// <summary>
        /// Gets the name of the event log.
        /// </summary>
        /// <value>
        /// The name of the event log.
        /// </value>
        public string EventLogName
        {
            get
            {
                return Resources.LOG_SERVER_NAME;
            }
        }

        /// <summary>
        /// Gets the name of the client event log.
        /// </summary>
        /// <value>
        /// The name of the client event log.
        /// </value>
        public string EventLogClientName
        {
            get
            {
                return Resources.LOG_EVENT_CLIENT_LOG_NAME;
            }
        }

        /// <summary>
        /// Gets the window title for PowerShell
        /// </summary>
        /// <value>
        /// The window title.
        /// </value>
        public string ShellWindowTitle
        {
            get
            {
                return Resources.POSH_CONSOLE_TITLE;
            }
        }

        /// <summary>
        /// Gets the name of the file out summary.
        /// </summary>
        /// <value>
        /// The name of the file out summary.
        /// </value>
        public string FileOutSummaryName
        {
            get
            {
                return string.Format(Resources.LOG_GATHER_SUMMARY_FILENAME, this.FormattedDate);
            }
        }

        /// <summary>
        /// Gets the name of the dir out log.
        /// </summary>
        /// <value>
        /// The name of the dir out log.
        /// </value>
        public string DirOutLogName
        {
            get
            {
                return string.Format(Resources.LOG_GATHER_OUTPUT_DIRNAME, this.FormattedDate);
            }
        }

        /// <summary>
        /// Gets the name of the eventvwr out.
        /// </summary>
        /// <value>
        /// The name of the eventvwr out.
        /// </value>
        public string FileOutVendorEvents
        {
            get
            {
                // Uses the same format as EventLogFileMask, with this instance's date in the
                // wildcard's place.
                return string.Format(Resources.LOG_GATHER_EVENTLOG_FILENAME, Resources.LOG_EVENT_SERVER_LOG_NAME, this.FormattedDate);
            }
        }

        /// <summary>
        /// Gets the name of the host.
        /// </summary>
        /// <value>
        /// The name of the host.
        /// </value>
        public string HostName
        {
            get
            {
                // Looked up on every access rather than cached.
                return Dns.GetHostName();
            }
        }

        /// <summary>
        /// Gets the bus scan service name.
        /// </summary>
        /// <value>
        /// The bus scan service name.
        /// </value>
        public string BusScanServiceName
        {
            get
            {
                return Resources.BUSSCAN_SERVICE_NAME;
            }
        }

    }
}
