/*
 * Base for tree nodes tied to one named SQL Server database. It stores the name and reads the
 * database's current status through SQL Server Management Objects on a fresh server connection.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using StorageExplorer.Common.Exception;
using StorageExplorer.Common.Resources.PrivateStrings;
using System.Data;
using System.Windows.Forms;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    public abstract class DatabaseTypeNode : AbstractTreeNode
    {
        protected DatabaseTypeNode(AbstractTreeNode parentDBNode, string databaseName)
            : base(parentDBNode)
        {
            DatabaseName = databaseName;
        }

        internal string DatabaseName { get; private set; }

        protected DatabaseStatus GetDatabaseStatus()
        {
            // Single quotes are doubled so the name can sit inside a quoted literal, for example
            // a'b becomes a''b. A null name is treated as empty.
            string sql = string.Format(Resources.SQL_DATABASE_STATUS, (DatabaseName ?? string.Empty).Replace("'", "''"));
            DataAccess.GetDataTable(sql, RegistryValue.DatabaseName, string.Empty, CommandType.Text);
            var sqlConnection = DataAccess.CreateServerConnection();
            var server = new Server(sqlConnection);
            Microsoft.SqlServer.Management.Smo.Database database = server.Databases[DatabaseName];
            DatabaseStatus retVal = database.Status;
            // The connection is disconnected after Status is read, so each call opens and closes
            // its own connection.
            sqlConnection.Disconnect();
            return retVal;
        }
    }
}
