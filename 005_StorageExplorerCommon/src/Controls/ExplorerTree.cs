using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;
using System.Data.Common;
using System.Management.Automation;
using TermsResources = Storage.Terms.Properties.Resources;
using GeneralStorageAccess.Database;
using Storage.Terms.Resources;
using StorageExplorer.Common.Exception;
using StorageExplorer.Common.Controls.Reports;
using StorageExplorer.Common.Resources.PublicStrings;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;
using StorageExplorer.Common.Controls.NodeHolder;
using StorageExplorer.Common.Controls.Classes;
using Logger.TraceFile;
using QualaTor.Utilities;

namespace StorageExplorer.Common.Controls
{
    using Exception = System.Exception;

    /// <summary>
    /// Storage Explorer tree.  Consists of a toolstrip with various buttons at the top
    /// as well as the actual user control to display the tree.
    /// </summary>
    public partial class ExplorerTree : UserControl
    {
        #region Constants

        public const int EXPLORER_TREE_PASSED = 0;
        public const int EXPLORER_TREE_DATABASE_ERROR = 1;
        public const int EXPLORER_TREE_SCHEMA_ERROR = 2;
        public const int EXPLORER_TREE_LICENSE_ERROR = 3;
        public const int EXPLORER_TREE_ARRAY_ERROR = 4;

        /// <summary>
        /// These bounds are inclusive and are compared as decimals, so 1.25 and 1.250 count as
        /// equal. The optimal version must lie inside the range, or every supported server would
        /// trigger the warning.
        /// </summary>
        private static readonly decimal SCHEMA_VERSION_MAX = 1.26m;
        private static readonly decimal SCHEMA_VERSION_MIN = 1.25m;
        private static readonly decimal SCHEMA_VERSION_OPTIMAL = 1.26m;

        /// <summary>
        /// This is compared against the status column that GetConfigScriptJobStatus reads. Only
        /// this value ends the wait in WaitForJobToFinish.
        /// </summary>
        public const int JOBSTATUS_IDLE = 4;

        public static readonly Font GLOBAL_FONT = new System.Drawing.Font(Strings.FONT_ALL, 9);


        #endregion

        #region Instance Variables
        
        /// <summary>
        /// This is static, so every ExplorerTree instance shares one state. initializeTree resets
        /// it to PASSED and then overwrites it on each failure path.
        /// </summary>
        public static int explorerTreeState = EXPLORER_TREE_PASSED;

        #endregion

        #region Static Methods

        /// <summary>
        /// Shows a popup with the specified error
        /// </summary>
        /// <param name="title"></param>
        /// <param name="mainMsg"></param>
        /// <param name="additionalInfo"></param>
        public static void ShowError(String title, String mainMsg, String additionalInfo)
        {
            String message = String.Format("{0}\n\nAdditional information:\n\n{1}",mainMsg,additionalInfo);
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Default ctor for this class
        /// </summary>

        public ExplorerTree()
        {
            // Both stay null until the first AfterSelect. Menu handlers that read CurrentNode rely
            // on a node having been selected first.
            CurrentNode =  null;
            CurrentNodeName = null;
            try
            {
                Trace.WriteLine("* * * INFO: Initializing ExplorerTree");
                InitializeComponent();

                Trace.WriteLine("* * * INFO: UpdateWithVendorTerms");
                UpdateWithVendorTerms();
                Trace.WriteLine("* * * INFO: ExplorerTree ctor() loaded");
            }
            catch (Exception exception)
            {
                Trace.WriteLine("* * * INFO: Exception occurred during ExplorerTree ctor():");
                Trace.WriteLine("* * * INFO: " + exception.Message);
                Exception inner = exception.InnerException;
                while (inner != null)
                {
                    Trace.WriteLine("* * * INFO: innner exception message" + inner.Message);
                    inner = inner.InnerException;
                }
                // The exception is rethrown unchanged after its inner-exception chain has been
                // traced, so construction still fails.
                throw;
            }
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets the currently selected node.
        /// </summary>
        /// <value>The current node.</value>
        public TreeNode CurrentNode { get; private set; }

        /// <summary>
        /// Gets the text of the currently selected node.
        /// </summary>
        /// <value>The current node name.</value>
        public string CurrentNodeName { get; private set; }

        /// <summary>
        /// Gets or sets the DTE.
        /// </summary>
        /// <value>The DTE.</value>
        public EnvDTE80.DTE2 DTE { get; set; }

        /// <summary>
        /// Gets or sets the SSMS add in.
        /// </summary>
        /// <value>The SSMS add in.</value>
        public EnvDTE.AddIn SSMSAddIn { get; set; }


        /// <summary>
        /// Gets or sets the explorer root node holder
        /// </summary>
        /// <value>The explorer root node.</value>
        private AbstractTreeNode RootNodeHolder {get; set;}
        
        /// <summary>
        /// Gets the very root node of the control
        /// </summary>
        /// <value>The root node.</value>
        private TreeNode RootNode
        {
            get
            {
            // The first top-level node is the root, since initializeTree adds exactly one. Before
            // a successful load this is null.
            if (explorerTreeView.Nodes.Count > 0)
            {
                return explorerTreeView.Nodes[0];
            }
            return null;
            }
        }

        /// <summary>
        /// Gets or sets the client logger.
        /// </summary>
        /// <value>The client logger.</value>
        private StorageExplorer.Common.Controls.Classes.SSMS_ClientLogger _ClientLogger;
        private StorageExplorer.Common.Controls.Classes.SSMS_ClientLogger ClientLogger
        {
            get
            {
                // The logger is created on first use and then reused.
                if (_ClientLogger == null)
                {
                    _ClientLogger = new SSMS_ClientLogger();
                }
                return _ClientLogger;
            }
        }

        #endregion

        #region Public API

        #region Tree

        /// <summary>
        /// Initializes the tree.
        /// </summary>

        public void initializeTree()
        {
            // make sure that all nodes have reference to tree
            AbstractTreeNode.ParentTree = this;

            // AppStarting is kept through the checks and the job wait, and the finally block
            // resets it. Early returns before that block leave the cursor to HandleException or
            // the message box.
            Cursor.Current = Cursors.AppStarting;

            // Reset before any check, so a state left over from a previous failed load does not
            // stick once a rebuild succeeds.
            explorerTreeState = ExplorerTree.EXPLORER_TREE_PASSED;

            try
            {
                // If verification fails, the method returns before Nodes.Clear, so the tree from
                // the previous load stays on screen.
                VerifyServerSchema();
            }
            catch (Exception ex)
            {
                HandleFailedSchemaVerification(ex);
                return;
            }

            // An existing upgrade job blocks the whole load, again leaving any earlier tree as it
            // is. explorerTreeState stays PASSED on this path.
            if (UpdateInProgress())
            {
                HandleUpdateInProgress();
                return;
            }

            try
            {
                RefreshConfigDatabase();
            }
            catch (Exception ex)
            {
                // A failed config refresh is reported but does not stop the load; the tree is then
                // built from whatever config data the server already holds.
                HandleException(Strings.OPERATION_REFRESH_CONFIG, Strings.ERROR_SERVERSCRIPT_TITLE, String.Format(Strings.ERROR_SERVERSCRIPT_MSG, DatabaseStrings.SQL_RUN_CONFIG_JOBNAME),ex);
                // HandleException resets the cursor to Default, so the busy cursor is put back for
                // the rest of the build.
                Cursor.Current = Cursors.AppStarting;
            }

            // clear our control to get ready for new tree
            explorerTreeView.Nodes.Clear();

            try
            {
                ServerConnection conn = ServerConnection.CurrentConnection();
                string currentServer = ServerConnection.CurrentConnection().ServerName;
                string errorString = String.Format(Strings.SQL_ERROR_TEXT, currentServer);

                // check if are available volumes
                DataTable dt;
                try
                {
                    dt = DataAccess.GetDataTable(PrivateStrings.QUERY_VOLUME_COUNT, RegistryValue.DatabaseName,
                        PrivateStrings.TABLE_VOLUME, CommandType.Text);
                }
                catch (Exception e)
                {
                    ClientException exc = new ClientException(Strings.OPERATION_DBQUERY_HOST, Strings.SQL_ERROR_TITLE, errorString, e);
                    throw exc;
                }

                // Only row 0, column 0 is read. The cast requires that value to be a boxed int. An
                // empty result leaves the count at 0, which is handled as "no volumes".
                int volumeCount = 0;
                foreach (DataRow row in dt.Rows)
                {
                    volumeCount = (int)row[0];
                    break;
                }

                // if no volumes, whole storage system isn't ready yet, so don't do anything
                if (volumeCount < 1)
                {
                    // A null exception makes HandleException log a no-detail message with the
                    // current call stack.
                    HandleException("Retrieving Volumes", Strings.SQL_ERROR_TITLE, errorString, null);
                    explorerTreeState = EXPLORER_TREE_DATABASE_ERROR;
                    return;
                }

                // do another check: does host have storage system?
                if (!StorageSystemExistsCheck())
                {
                    return;
                }

                RootNodeHolder = new ServerInstanceNodeHolder(conn);
                // PopulateChildren returns null when no supported driver is present. No message is
                // shown on that path; only explorerTreeState records it.
                TreeNode nodeToAdd = RootNodeHolder.PopulateChildren();

                // if the supported driver is not installed, this will return null
                if (nodeToAdd == null)
                {
                    // "Supported driver missing"
                    explorerTreeState = ExplorerTree.EXPLORER_TREE_ARRAY_ERROR;
                    return;
                }

                // The node is attached to the view before UpdateIcons and Expand run on it.
                explorerTreeView.Nodes.Add(nodeToAdd);
                // set font
                nodeToAdd.NodeFont = ExplorerTree.GLOBAL_FONT;

                RootNodeHolder.UpdateIcons();
                nodeToAdd.Expand();
            }
            catch(ClientException ex)
            {
                HandleException(ex);
            }
            catch (Exception ex)
            {
                string msg = String.Format(Strings.ERROR_EXPLORER_TREE_CREATION, ex.Message);
                HandleException(Strings.OPERATION_BUILDING_GUI_TREE, Strings.ERROR_EXPLORER_TREE_CREATE_UNKNOWN, msg, ex);
            }
            finally
            {
                //turn off the wait cursor
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Refreshes the tree.
        /// </summary>
        public void RefreshTree()
        {
            // This requires an earlier initializeTree that got past every check, since
            // RootNodeHolder is only assigned there. It only updates icons and does not rebuild
            // nodes.
            using (CursorManager.ShowWait())
            {
                RootNodeHolder.UpdateIcons();
            }
        }

        #endregion

        #region Events

        private void collapseAllButton_Click(object sender, EventArgs e)
        {
            if (RootNode != null)
            {
                // Passing false collapses every descendant as well as the root, so the next expand
                // shows only one level.
                RootNode.Collapse(false);
            }
        }

        private void expandAllButton_Click(object sender, EventArgs e)
        {
            if (RootNode != null)
            {
                RootNode.ExpandAll();
            }
        }

        /// <summary>
        /// Shows an error about a database in an unusable state.
        /// </summary>
        /// <param name="databaseName">Name of the database.</param>
        /// <param name="status">The database status.</param>
        private void DisplayMissingDatabaseError(string databaseName, DatabaseStatus status)
        {
            string caption = Strings.ERROR_DB_STATUS_TITLE;
            string message = String.Format(Strings.ERROR_DB_STATUS_MSG, databaseName, status);
            MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Handles the Click event of the dbFilePropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        internal void dbFilePropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateDatabaseProperties);
        }

        /// <summary>
        /// Handles the Click event of the dbPropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        internal void dbPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateDatabaseProperties);
        }

        /// <summary>
        /// Handles the Click event of the drivePropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        internal void drivePropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateDriveProperties);
        }

        /// <summary>
        /// Handles the Click event of the trayPropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        internal void trayPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateTrayProperties);
        }

        /// <summary>
        /// Handles the Click event of the arrayPropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void arrayPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateArrayProperties);
        }

        /// <summary>
        /// Handles the Click event of the volumeGroupPropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void volumeGroupPropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateVolumeGroupProperties);
        }

        /// <summary>
        /// Handles the Click event of the volumePropertiesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void volumePropertiesMenuItem_Click(object sender, EventArgs e)
        {
            CreateProperties(CreateVolumeProperties);
        }

        /// <summary>
        /// Handles the Click event of the assocDatabasesMenuItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void assocDatabasesMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast fails unless the node's Tag implements IShowsAssociatedDatabases. A
                // null CurrentNode also fails here. Both cases are reported through
                // HandleException.
                IShowsAssociatedDatabases currentNode = (IShowsAssociatedDatabases)CurrentNode.Tag;
                currentNode.ShowAssociatedDatabases();
            }
            catch (Exception ex)
            {
                HandleException(Strings.OPERATION_DB_ASSOC_WINDOW, ex);
            }
        }

        //Reference: http://www.codeproject.com/Articles/3560/Showing-a-context-sensitive-popup-menu-on-a-TreeVi
        private void explorerTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-clicking selects the node under the pointer. That way AfterSelect updates
            // CurrentNode before any context-menu handler reads it.
            TreeNode tn = explorerTreeView.GetNodeAt(e.Location);
            explorerTreeView.SelectedNode = tn;
        }

        /// <summary>
        /// Handling for explorer toolbar refresh button
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void toolStripButton1_Click(object sender, System.EventArgs e)
        {
            // Refresh reruns the full load, including the schema check and the config job wait.
            // The button stays disabled until DoEvents has drained clicks that were queued during
            // that time, so those clicks are dropped instead of starting a second load.
            refreshButton.Enabled = false;
            ExplorerTree_Load(sender, e);
            System.Windows.Forms.Application.DoEvents();
            refreshButton.Enabled = true;
        }

        /// <summary>
        /// Handling for explorer toolbar version information button
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>

        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            using (AboutDialog infoDlg = new AboutDialog())
            {
                infoDlg.ShowDialog();
            }
        }

        /// <summary>
        /// Gets the array properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateArrayProperties(TreeNode node)
        {
            // The Tag must be a StorageTypeNode. An InvalidCastException reaches CreateProperties,
            // which shows it.
            return CreateStoragePropertiesDialog((StorageTypeNode)node.Tag);
        }

        /// <summary>
        /// Gets the database properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateDatabaseProperties(TreeNode node)
        {
            return CreateDatabasePropertiesDialog((AbstractTreeNode)node.Tag);
        }

        private ObjectProperties CreateDatabasePropertiesDialog(AbstractTreeNode baseNode)
        {
            // A DatabaseStatusException is shown to the user. Any other failure is only logged,
            // and the null return makes CreateProperties skip the dialog with no message box.
            try
            {
                return baseNode.GetPropertiesDialog();
            }
            catch (DatabaseStatusException dbException)
            {
                DisplayMissingDatabaseError(dbException.DatabaseName, dbException.DatabaseStatus);
            }
            catch (Exception ex)
            {
                string operation = String.Format(Strings.OPERATION_PROPS_DIALOG_CREATION, baseNode.TypeTerminology);
                string message = String.Format(Strings.ERROR_EXPLORER_TREE_CREATION, ex.Message);
                ClientLogger.LogError(operation, TraceStatus.Error, message);
            }
            return null;
        }

        private delegate ObjectProperties CreatePropertiesMethod(TreeNode node);



        /// <summary>
        /// Gets the drive properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateDriveProperties(TreeNode node)
        {
            return CreateStoragePropertiesDialog((StorageTypeNode)node.Tag);
        }

        /// <summary>
        /// The delegate picks the node type. Every Create*Properties method casts CurrentNode.Tag,
        /// so a wrong type or no selection ends in the generic error box.
        /// </summary>
        private void CreateProperties(CreatePropertiesMethod method)
        {
            ObjectProperties propertiesDlg = null;
            try
            {
                // show a wait cursor while the properties dialog generates
                this.Cursor = Cursors.WaitCursor;

                // dynamically show properties dialog based on method
                propertiesDlg = method.Invoke(CurrentNode);
            }
            catch (DatabaseStatusException dbException)
            {
                DisplayMissingDatabaseError(dbException.DatabaseName, dbException.DatabaseStatus);
            }
            catch (Exception ex)
            {
                HandleException(Strings.OPERATION_PROPS_DIALOG_CREATION, Strings.GET_PROPERTIES_ERROR_TITLE, String.Format(Strings.GET_PROPERTIES_ERROR_MSG, ex.Message), ex);
            }
            finally
            {
                // The cursor is restored before the dialog is shown, whether or not creation
                // succeeded.
                this.Cursor = Cursors.Default;
            }

            // A null result means the error was already shown or logged, so nothing more is done.
            // The dialog is modeless and is not tracked after Show.
            if (propertiesDlg != null)
            {
                propertiesDlg.Show();
                propertiesDlg.BringToFront();
            }
        }

        private ObjectProperties CreateStoragePropertiesDialog(StorageTypeNode node)
        {
            try
            {
                return node.GetPropertiesDialog();
            }
            catch (Exception ex)
            {
                string operation = String.Format(Strings.OPERATION_PROPS_DIALOG_CREATION, node.TypeTerminology);
                string message = String.Format(Strings.ERROR_EXPLORER_TREE_CREATION, ex.Message);
                ClientLogger.LogError(operation, TraceStatus.Error, message);
            }

            return null;
        }

        /// <summary>
        /// Gets the tray properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateTrayProperties(TreeNode node)
        {
            return CreateStoragePropertiesDialog((StorageTypeNode)node.Tag);
        }

        /// <summary>
        /// Gets the volume group properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateVolumeGroupProperties(TreeNode node)
        {
            return CreateStoragePropertiesDialog((StorageTypeNode)node.Tag);
        }

        /// <summary>
        /// Gets the volume properties.
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private ObjectProperties CreateVolumeProperties(TreeNode node)
        {
            return CreateStoragePropertiesDialog((StorageTypeNode)node.Tag);
        }
        #endregion

        #region Error Handling

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="operation">The operation.</param>
        /// <param name="e">The exception</param>
        private void HandleException(string operation, Exception e)
        {
            // A SqlException is replaced by a generic message naming the current server; its own
            // text goes only to the trace. A ClientException keeps its own operation and is given
            // this operation only when it has none.
            if (e is SqlException)
            {
                SqlException sqlException = (SqlException)e;
                Trace.WriteLine(sqlException.Message + Environment.NewLine + sqlException.StackTrace);
                if (sqlException.Errors != null)
                {
                    int errorCount = sqlException.Errors.Count;
                }

                string currentServer = ServerConnection.CurrentConnection().ServerName;
                string message2 = String.Format(Strings.SQL_ERROR_TEXT, currentServer);

                HandleException(operation, Strings.SQL_ERROR_TITLE, message2, sqlException);
            }
            else if (e is ClientException)
            {
                ClientException exc = (ClientException)e;
                if (String.IsNullOrEmpty(exc.PerformingOperation))
                {
                    exc.PerformingOperation = operation;
                }
                HandleException(exc);
            }
            else
            {
                HandleException(operation, operation, e.Message, e);
            }
        }


        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="exc">The exception.</param>
        /// <seealso cref="ClientException"/>
        private void HandleException(ClientException exc)
        {
            // The user-facing title and text come from the ClientException, and its inner
            // exception is what gets logged.
            HandleException(exc.PerformingOperation, exc.MessageSummary, exc.MessageDetail, exc.InnerException);
        }

        /// <summary>
        /// General error handling routine used by most methods.
        /// </summary>
        private void HandleException(string operation, string title, string msg, Exception e)
        {
            if (e is SqlException)
            {
                SqlException sqlException = (SqlException)e;
                if (sqlException.Errors != null)
                {
                    int errorCount = sqlException.Errors.Count;
                }
            }

            // log to client log
            string message = (e != null) ? e.Message : TermsResources.ERROR_NO_DETAIL_INFO;
            // Without an exception, the current call stack is traced so the log still shows where
            // the error came from.
            string trace = (e != null) ? e.StackTrace : Environment.StackTrace;
            // i don't know if this breaks SOC or not
            Trace.WriteLine("Operation: " + operation + "   " + message + Environment.NewLine + trace);

            ClientLogger.LogError(operation, TraceStatus.Error, message);

            // The cursor is reset before the modal box so the user is not left with a busy cursor
            // while reading it.
            Cursor.Current = Cursors.Default;

            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Verifies the schema of the server's config database against the client's config database schema
        /// </summary>
        private void VerifyServerSchema()
        {
            decimal dbSchemaVersion = GetDatabaseSchemaVersion();

            // Accepted versions run from SCHEMA_VERSION_MIN to SCHEMA_VERSION_MAX inclusive. A
            // zero means the query returned no row, and it is rejected even if the minimum is
            // later lowered to zero. Throwing here makes initializeTree stop before it touches the
            // existing nodes.
            if (dbSchemaVersion == 0 || dbSchemaVersion < SCHEMA_VERSION_MIN || dbSchemaVersion > SCHEMA_VERSION_MAX)
            {
                // server version unsupported by this client version of Storage Explorer
                string msg = String.Format(Strings.ERROR_SERVERSCHEMA_DLG_MSG, dbSchemaVersion, SCHEMA_VERSION_MAX);
                throw new ClientException(Strings.OPERATION_SERVER_SCHEMA, Strings.ERROR_SERVERSCHEMA_DLG_TITLE, msg, null);
            }
            else if (dbSchemaVersion != SCHEMA_VERSION_OPTIMAL)
            {
                // supported, but not the optimal version: warn
                string caption = Strings.WARN_SERVERSCHEMA_DLG_TITLE;
                string message = String.Format(Strings.WARN_SERVERSCHEMA_DLG_MSG, dbSchemaVersion, SCHEMA_VERSION_OPTIMAL);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private decimal GetDatabaseSchemaVersion()
        {
            DataTable dt = DataAccess.GetDataTable(PrivateStrings.QUERY_STRGEEXPLORER_SCHEMA_VERSION, RegistryValue.DatabaseName, string.Empty, CommandType.Text);

            // This stays 0 when the query returns no rows, and VerifyServerSchema treats 0 as
            // unsupported.
            Decimal schemaVersion = 0.00M;

            foreach (DataRow row in dt.Rows)
            {
                // If the query returns several rows, the last one wins. A "value" that is not
                // numeric throws FormatException, which HandleFailedSchemaVerification reports as
                // an unknown error.
                schemaVersion = decimal.Parse(row["value"].ToString());
            }

            return schemaVersion;
        }

        private void HandleFailedSchemaVerification(Exception e)
        {
            Trace.WriteLine("Failed to validate server components: database schema and database");
            // Every schema failure, including a SqlException or a parse error, is recorded as a
            // database error and not a schema error.
            explorerTreeState = ExplorerTree.EXPLORER_TREE_DATABASE_ERROR;

            Trace.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);

            if (e is ClientException)
            {
                HandleException((ClientException)e);
            }
            else if (e is SqlException)
            {
                HandleException(Strings.OPERATION_SERVER_SCHEMA, e);
            }
            else
            {
                string msg = String.Format(TermsResources.ERROR_UNKNOWN_DURING_OPERATION, Strings.OPERATION_SERVER_SCHEMA, e.Message);
                HandleException(Strings.OPERATION_SERVER_SCHEMA, Strings.ERROR_SERVERSCRIPT_TITLE, msg, e);
            }
        }

        private void HandleUpdateInProgress()
        {
            MessageBox.Show(Strings.UPDATE_IN_PROGRESS_MSG, Strings.UPDATE_IN_PROGRESS_TITLE, MessageBoxButtons.OK);
        }

        private bool StorageSystemExistsCheck()
        {
            // we want to make sure we don't crash if nothing is on the server since no volumegroup
            // exist.
            DataTable dt2;
            try
            {
                dt2 = DataAccess.GetDataTable(PrivateStrings.QUERY_HOST_DATABASE, RegistryValue.DatabaseName, PrivateStrings.TABLE_HOST_DATABASE, CommandType.Text);
            }
            catch (Exception e)
            {
                // The query failure is wrapped so the caller's ClientException handler shows it
                // with this operation name.
                ClientException exception = new ClientException(Strings.OPERATION_DBQUERY_HOST, Strings.ERROR_SERVERSCRIPT_TITLE, Strings.ERROR_SERVERSCRIPT_MSG, e);
                throw exception;
            }

            // if no attributes for host mean sysconfig hasn't run, so ConfigScript
            // was never run, so skip, and just generate error tree
            if (dt2.Rows.Count > 0)
            {
                return true;
            }
            else
            {
                string currentServer = ServerConnection.CurrentConnection().ServerName;
                string errorString = String.Format(Strings.NO_STRGSYS_TEXT, currentServer);
                ShowError(Strings.NO_STRGSYS_TITLE, errorString, Strings.NO_STRGSYS_ADD_INFO);
                explorerTreeState = ExplorerTree.EXPLORER_TREE_ARRAY_ERROR;
            }
            return false;
        }

        #endregion

        #region Events

        private void ExplorerTree_Load(object sender, EventArgs args)
        {
            initializeTree();
        }


        /// <summary>
        /// Called when the tree view raises the AfterSelect event.
        /// </summary>
        /// <param name="e">A <see cref="T:System.Windows.Forms.TreeViewEventArgs"/> that contains the event data.</param>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CurrentNode = e.Node;
            CurrentNodeName = e.Node.Text;
        }


        /// <summary>
        /// Determines whether the update is in progress.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if the update is in progress; otherwise, <c>false</c>.
        /// </returns>
        private bool UpdateInProgress()
        {
            // Only the existence of the upgrade job is checked, not its state, so a job that
            // exists but is idle still blocks the load.
            return DataAccess.SQLConnectAction<bool>(
                connect => DBInterface.Get().JobExists(DatabaseStrings.JOB_UPGRADE_NAME, connect));
        }

        /// <summary>
        /// Updates with vendor specific parameter data.
        /// </summary>
        private void UpdateWithVendorTerms()
        {
            // These replace the designer's "{0} Performance" placeholders. The designer text is
            // therefore never shown.
            this.cachePerformanceReport.Text = Strings.MENU_TEXT_PERFORMANCE;
            this.scoreCard.Text = Strings.MENU_TEXT_PERFORMANCE;
            this.volumeGroupPerformanceToolStripMenuItem.Text = Strings.MENU_TEXT_PERFORMANCE;

            // Every Properties item gets the same text, including items that belong to no shown
            // menu.
            List<ToolStripMenuItem> listPerfItems = new List<ToolStripMenuItem> { 
                this.arrayPropertiesMenuItem, 
                this.propertiesMenuItem, 
                this.volumeGroupPropertiesMenuItem, 
                this.volumePropertiesMenuItem,
                this.trayPropertiesMenuItem,
                this.toolStripMenuItem3
            };
            listPerfItems.ForEach(menuItem =>
            {
                menuItem.Text = Strings.MENU_TEXT_PROPERTIES;
            });

            List<ToolStripMenuItem> listReportItems = new List<ToolStripMenuItem> { 
                this.arrayReportsMenuItem, 
                this.reportsMenuItem,  
                this.volumeReportsMenuItem
            };
            listReportItems.ForEach(menuItem =>
            {
                menuItem.Text = Strings.MENU_TEXT_REPORTS;
            });
            List<ToolStripMenuItem> listAssocDb = new List<ToolStripMenuItem> {
                this.vgAssociatedDatabasesMenuItem,
                this.volAssociatedDatabaseMenuItem
            };
            listAssocDb.ForEach(menuItem =>
            {
                menuItem.Text = Strings.MENU_TEXT_ASSOC_DBS;
            });
        }

        #region ConfigScript Management

        /// <summary>
        /// Gets the current job status of ConfigScript.
        /// </summary>
        /// <returns>the current status id</returns>
        private int GetConfigScriptJobStatus()
        {
            SqlParameter JobNameParam = new SqlParameter(PrivateStrings.SQL_PARAM_JOBNAME, System.Data.SqlDbType.VarChar);
            SqlParameter JobAspectParam = new SqlParameter(PrivateStrings.SQL_PARAM_JOBASPECT, System.Data.SqlDbType.VarChar);

            JobNameParam.Value = DatabaseStrings.JOB_CONFIG_BASENAME;
            // Sent together with the job name as the procedure's aspect parameter.
            JobAspectParam.Value = "JOB";

            // If the procedure returns no rows, -1 comes back. It never equals JOBSTATUS_IDLE, so
            // WaitForJobToFinish keeps polling.
            int currentStatus = -1;

            try
            {
                currentStatus = DataAccess.ExecuteStoredProcedure<int>(
                    PrivateStrings.STOREDPROCNAME_MS_JOB_INFO,
                    new[] { JobNameParam, JobAspectParam },
                    reader =>
                    {
                        int status = -1;
                        while (reader.Read())
                        {
                            // The status is read by ordinal 25 of the procedure's result set, so a
                            // change to that column order breaks the idle check. With several
                            // rows, the last row wins.
                            status = reader.GetInt32(25);
                            Trace.WriteLine("Current ConfigScript status: " + status);
                        }

                        return status;
                    });
            }
            catch (Exception e)
            {
                // I can't think of a way for the status to be wrong. This only occurs if there is a WAY wrong problem
                Trace.WriteLine(e.Message + System.Environment.NewLine + e.StackTrace);
                throw;
            }
            return currentStatus;
        }

        /// <summary>
        /// Reloads the configDB. This execs a stored procedure which executes the ConfigScript. Thus 
        /// it returns when the database has been refreshed. This function will also execute a query to see
        /// if the job has finished. Note that it gets a snapshot of the current database so that the exec
        /// retains a high performance. Thus it may not accurately detect that the job has finished.
        /// </summary>
        private void RefreshConfigDatabase()
        {
            // The first wait keeps the job from being started while a previous run is still busy.
            // The second wait, after the start, blocks until the refreshed data is there to query.
            WaitForJobToFinish();
            SqlParameter param = new SqlParameter(PrivateStrings.SQL_PARAM_JOBNAME, System.Data.SqlDbType.VarChar);
            param.Value = DatabaseStrings.JOB_CONFIG_BASENAME;

            try
            {
                DataAccess.ExecuteNonQuery(PrivateStrings.SP_RUN_JOB, new[] { param });
                // This pause gives the job time to leave the idle status before polling begins.
                // Without it, the first check could see the idle status from before the start and
                // return at once.
                System.Threading.Thread.Sleep(1000);
                WaitForJobToFinish();
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                throw;
            }
        }

        /// <summary>
        /// Waits for config script job to finish.
        /// </summary>
        private void WaitForJobToFinish()
        {
            try
            {
                // There are at most 15 checks, one second apart, so the wait is roughly 15 seconds
                // plus query time. On timeout it only logs a warning and returns normally, so the
                // caller goes on to build the tree from data that may still be changing.
                int maxJobChecks = 15;
                while (maxJobChecks > 0)
                {
                    maxJobChecks--;
                    int currentJobStatus = GetConfigScriptJobStatus();
                    if (currentJobStatus == JOBSTATUS_IDLE)
                    {
                        Trace.WriteLine("ConfigScript finished. Current status: " + currentJobStatus);
                        return;
                    }
                    Trace.WriteLine("Waiting for ConfigScript to finish. Current status: " + currentJobStatus);
                    System.Threading.Thread.Sleep(1000);
                    Trace.WriteLine(string.Format("Waiting for the config job to finish. {0} more tries.", maxJobChecks));
                }
                // maxJobChecks is always 0 when the loop ends here.
                Trace.WriteLine(string.Format("Queried Configurationjob {0} before it was complete.", maxJobChecks));
                ClientLogger.LogError(Strings.OPERATION_CONFIGJOBEXECUTION, TraceStatus.Warning, Strings.ERROR_CONFIGJOBEXECUTION);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                throw;
            }
        }

        #endregion

        #region PerformanceDialog

        private void ArrayPerformanceReportClick(object sender, EventArgs e)
        {
            // The Tag must be the node type named in each cast, or the cast throws before
            // ShowPerformanceDialog's handler is reached.
            ShowPerformanceDialog((ArrayNode)CurrentNode.Tag);
        }

        private void ShowPerformanceDialog(StorageTypeNode perfNode)
        {
            try
            {
                ServerConnection conn = ServerConnection.CurrentConnection();
                // The performance form gets a connection already switched to the configured
                // database.
                conn.SetCurrentDatabase(RegistryValue.DatabaseName);

                PrimaryPerformanceForm perfForm = perfNode.GetPerformanceForm(conn,CurrentNode.Text);
                perfForm.UpdatePerformanceForm();
                perfForm.BringToFront();
                // When the form reports limited data it is hidden and not shown, so only the form
                // itself decides what the user sees.
                if(!perfForm._LimitedDataError)
                {
                    perfForm.Show();
                }
                else
                {
                    perfForm.Hide();
                }
            }
            catch (Exception ex)
            {
                 HandleException(Strings.OPERATION_CHART_ARRAY, ex);
            }
        }

        private void volumeGroupPerformanceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowPerformanceDialog((VolumeGroupNode)CurrentNode.Tag);
        }

        private void volumePerf_Click(object sender, EventArgs e)
        {
            ShowPerformanceDialog((VolumeNode)CurrentNode.Tag);
        }

        #endregion

        #endregion

        #endregion

        public struct HashLicenseData
        {
            public int Count;
            public DateTime LastTime;

            /// <summary>
            /// A new entry records its first occurrence, so Count starts at 1 with the time given.
            /// </summary>
            public HashLicenseData(DateTime t)
            {
                LastTime = t;
                Count = 1;
            }
        }
    }
}
