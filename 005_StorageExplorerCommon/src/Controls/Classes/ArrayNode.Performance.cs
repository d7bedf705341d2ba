/*
 * Gives the array node its performance window, opened on the array's WWN in the database named in
 * the registry, through the given connection.
 */
using StorageExplorer.Common.Controls.Reports;
using StorageExplorer.Common.Controls.Reports.Array;

namespace StorageExplorer.Common.Controls.Classes
{
    public partial class ArrayNode
    {
        /// <summary>The array's performance window.</summary>
        internal override PrimaryPerformanceForm GetPerformanceForm(ServerConnection connection, string nodeLabel)
        {
            return new PrimaryArrayPerfForm(ArrayWWN, connection.ConnectionString, RegistryValue.DatabaseName, connection.ServerName, ArrayLabel, nodeLabel);
        }
    }
}
