using System.Diagnostics;
using Logger;
using StorageExplorer.Common.Resources.PrivateStrings;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// gradient from debug to fatal - unexpected user caused error log to fatal eventlog.
    /// </summary>
    public class SSMS_ClientLogger : Logger.EventLog.AbstractEventLogger
    {
        /// <summary>
        /// Entries go to the Windows Application event log under the client event source.
        /// </summary>
        internal static string SSMS_LOG = "Application";
        internal static string SSMS_SOURCE = Resources.CLIENT_EVENTLOG_SOURCE;

        public SSMS_ClientLogger()
            : base(SSMS_LOG, SSMS_SOURCE)
        {
        }        
    }
}
