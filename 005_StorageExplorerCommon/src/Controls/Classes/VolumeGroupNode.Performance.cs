/*
 * Gives the volume group node its performance window, opened on the group's WWN in the registry's
 * database, with the group's label, its type term and the label passed in.
 */
using StorageExplorer.Common.Controls.Reports;
using StorageExplorer.Common.Controls.Reports.VolumeGroup;

namespace StorageExplorer.Common.Controls.Classes
{
    public partial class VolumeGroupNode
    {
        /// <summary>The volume group's performance window, with the charts of its drives.</summary>
        internal override PrimaryPerformanceForm GetPerformanceForm(ServerConnection connection, string nodeLabel)
        {
            return new PrimaryVolGrpPerfForm(Identifier, connection.ConnectionString, RegistryValue.DatabaseName, connection.ServerName, Label,
                TypeTerminology, nodeLabel);
        }
    }
}
