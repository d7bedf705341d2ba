/*
 * Gives the volume node its performance window, opened on the volume's WWN and label in the
 * registry's database, through the given connection.
 */
using StorageExplorer.Common.Controls.Reports;
using StorageExplorer.Common.Controls.Reports.Volume;

namespace StorageExplorer.Common.Controls.Classes
{
    public partial class VolumeNode
    {
        /// <summary>The volume's performance window.</summary>
        internal override PrimaryPerformanceForm GetPerformanceForm(ServerConnection connection, string nodeLabel)
        {
            return new PrimaryVolPerfForm(Identifier, UserIdentification, connection.ConnectionString, RegistryValue.DatabaseName, connection.ServerName,
                nodeLabel);
        }
    }
}
