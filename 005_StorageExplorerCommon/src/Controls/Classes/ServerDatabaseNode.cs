/*
 * Top tree node for one SQL Server database; it has no parent. Its single child is a
 * DatabaseFilesNode that shares this node's Id and connection. The context menu holds one item,
 * which opens the alert configuration dialog for DatabaseID against the repository database. Its
 * properties object is the SMO Database, returned only when the status is Normal. Alerts are
 * created lazily and keyed by DatabaseID.
 */
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Exception;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using AlertConfigurationUI;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Database (mssql sql database) node in the tree. 
    /// This is the top n the tree and has no upper node.
    /// </summary>    
    public class ServerDatabaseNode : DatabaseTypeNode
    {
        private const string ICON_KEY = "database";
        /// <summary>
        /// Filled on the first read of Alerts and reused after that.
        /// </summary>
        private Alerts _Alerts;
        
        public ServerDatabaseNode(string databaseName, int id, int databaseId, ServerConnection dbConnection)
            : base(null, databaseName)
        {
            Id = id;
            DatabaseID = databaseId;
            ServerCxn = dbConnection;
            SQLStatement = Resources.QUERY_HOST_DATABASE;
            Tablename = Resources.TABLE_HOST_DATABASE;
            // Read from the connection, so a null connection throws NullReferenceException here.
            InstanceName = dbConnection.ServerName;
        }

        public override string UserIdentification
        {
            get { return DatabaseName; }
        }

        internal string InstanceName { get; private set; }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_DATABASE_CAPTLZD; }
        }

        protected override Alerts Alerts
        {
            get { return _Alerts ?? (_Alerts = new Alerts(DatabaseID)); }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY; }
        }

        protected override object NodeKey
        {
            get { return DatabaseName; }
        }

        protected override string ServerDatabaseName
        {
            get { return DatabaseName; }
        }

        protected override string ServerInstanceName
        {
            get { return InstanceName; }
        }

        private int DatabaseID { get; set; }

        public void OpenAlertConfigurationDialog(object sender, EventArgs e)
        {
            // Copies the current connection string and changes only its initial catalog to the
            // repository database named in the registry.
            string curConnString = ServerConnection.CurrentConnection().ConnectionString;
            var builder = new SqlConnectionStringBuilder(curConnString);
            builder.InitialCatalog = RegistryValue.DatabaseName;
            try
            {
                var configurationDialog = new DatabaseConfigurationDialog2(DatabaseID, DatabaseName,
                                                                           builder.ConnectionString);

                // The dialog is modal. Any exception from building or showing it is shown in an
                // error box with the exception text instead of propagating.
                configurationDialog.ShowDialog();
            }
            catch (System.Exception ex)
            {
                ShowError(string.Format("Error {0}", Strings.MENU_TEXT_CONFIGURE_ALERTS),
                          string.Format("An error occurred with the dialog for '{0}'.",
                                        Strings.MENU_TEXT_CONFIGURE_ALERTS),
                          Utility.GeneralUtilities.GetExceptionText(ex));
            }
        }

        internal override object CreatePropertiesObject()
        {
            var sqlConnection = DataAccess.CreateServerConnection();
            var server = new Server(sqlConnection);
            Microsoft.SqlServer.Management.Smo.Database database = server.Databases[DatabaseName];
            // The status check runs on a separate connection; a status other than Normal throws
            // DatabaseStatusException instead of returning the database.
            DatabaseStatus status = GetDatabaseStatus();
            if (status != DatabaseStatus.Normal)
            {
                throw new DatabaseStatusException(DatabaseName, status);
            }

            return database;
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();
            DataAccess.GetDataTable(SQLStatement, RegistryValue.DatabaseName, Tablename,
                                                        CommandType.Text);

            // This is the only child; it gets this node's Id so it lists this database's files.
            var DatabaseFilesNode = new DatabaseFilesNode(this, ServerCxn, Id);
            retVal.Add(DatabaseFilesNode);
            return retVal;
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            string nodeTypeName = GetType().Name;
            var propNameTSMI = new ToolStripMenuItem();
            propNameTSMI.Name = nodeTypeName + "PropertiesMenuItem";
            propNameTSMI.Text = Strings.MENU_TEXT_CONFIGURE_ALERTS;
            // The single menu item, named from the type as "ServerDatabaseNodePropertiesMenuItem",
            // opens alert configuration.
            propNameTSMI.Click += new EventHandler(OpenAlertConfigurationDialog);
            var objMenu = new ContextMenuStrip();
            objMenu.Items.AddRange(new ToolStripItem[]
                                       {
                                           propNameTSMI
                                       });
            objMenu.Name = nodeTypeName + "MenuStrip";
            return objMenu;
        }

        protected override string GetText()
        {
            return DatabaseName;
        }

        protected override bool OverlayBadgeForStatus(ObjectStatus status)
        {
            return true;
        }
    }
}
