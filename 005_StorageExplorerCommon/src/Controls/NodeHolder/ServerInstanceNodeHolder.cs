/*
 * Builds the root node of the explorer tree for one server connection and produces its children on
 * demand. The constructor stores the connection and the query and table that the base class keeps.
 * ConstructChildren runs that query against the StorageExplorer database and turns each returned
 * row into a ServerDatabaseNode. Every child gets this same connection object. The node's text,
 * its user identification and its instance name all come from the connection's ServerName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using StorageExplorer.Common.Controls.Classes;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.NodeHolder
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Root of the tree: the SQL Server instance, with the databases the StorageExplorer database
    /// knows below it.
    /// </summary>
    public class ServerInstanceNodeHolder : AbstractTreeNode
    {
        private const string ICON_KEY_BASE = "serverinstance";

        public ServerInstanceNodeHolder(ServerConnection connection)
            : base(null)
        {
            // This connection is handed unchanged to every database child, so the whole subtree
            // shares it.
            ServerCxn = connection;
            Identifier = connection.ServerName;
            SQLStatement = Resources.QUERY_HOST_DATABASE;
            Tablename = Resources.TABLE_HOST_DATABASE;
        }

        public override string UserIdentification
        {
            get { return ServerCxn.ServerName; }
        }

        internal override string TypeTerminology
        {
            get { return Strings.NODE_INSTANCE_TEXT; }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override string ServerInstanceName
        {
            get { return ServerCxn.ServerName; }
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();
            // The query runs in the database named by RegistryValue.DatabaseName, not in a
            // database on ServerCxn, so the children come from StorageExplorer's own records. No
            // rows give an empty child list.
            DataTable dt = DataAccess.GetDataTable(SQLStatement, RegistryValue.DatabaseName, Tablename, CommandType.Text);
            foreach (DataRow dr in dt.Rows)
            {
                // Children follow the query's row order. The two id fields go through
                // Convert.ToInt32, which throws on a DBNull value.
                retVal.Add(new ServerDatabaseNode(dr[Resources.FIELD_DATABASE_NAME].ToString(),
                    Convert.ToInt32(dr[Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASEIDTFR]), Convert.ToInt32(dr[Storage.Terms.Resources.DatabaseStrings.FIELD_DATABASEID]), ServerCxn));
            }
            return retVal;
        }

        protected override string GetText()
        {
            return ServerCxn.ServerName;
        }
    }
}
