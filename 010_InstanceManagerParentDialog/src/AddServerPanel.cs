/*
 * Lets the user pick a database server, check the connection to it, choose data and log folders,
 * and then create the database and start its configuration job. The base class receives the
 * display strings, authentication control and validate button from here, and it calls back into
 * UpdatedServerItems with the servers that pass ServerFilter. Picking a server fills
 * CurrentServerData, CurrentServerDataValid and DatabaseManager together; every other method reads
 * these three. ClearOutServerSpecificData and ResetData clear all three together. The GUI refresh
 * methods then derive button and path-field state from them.
 */
using QualaTor.Utilities;
using StorageExplorerServer.InstanceManager;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using InstanceManagerParentDialog.Resources;

namespace InstanceManagerParentDialog
{
    public partial class AddServerPanel : StorageExplorerDBUserControl
    {
        /// <summary>
        /// Handed to the base constructor; gives the title and the add-specific message for the
        /// case where no servers are found with the entered credentials.
        /// </summary>
        class AddPanelDisplayStrings : IDisplayStrings
        {
            public string DialogTitleNoInterfacesFoundWithCredentials()
            {
                return PublicStrings.DIALOG_TITLE_NO_INTCS_FOUND_WITH_CREDS;
            }

            public string DialogMssgeNoInterfacesFoundWithCredentials()
            {
                return PublicStrings.DIALOG_MSG_NO_INTCS_FOUND_WITH_CREDS_FOR_ADD;
            }
        }

        private List<Control> _SQLDependentControls = null;
        /// <summary>
        /// Built on first read rather than in a field initializer, because the buttons exist only
        /// after InitializeComponent has run; their Enabled state follows whether a DatabaseManager
        /// exists.
        /// </summary>
        private List<Control> SQLDependentControls
        {
            get
            {
                if (_SQLDependentControls == null)
                {
                    _SQLDependentControls = new List<Control>(new Control[] { addInstanceButton, mdfBrowseButton, ldfBrowseButton });
                }
                return _SQLDependentControls;
            }
        }

        private ServerData CurrentServerData { get; set; }
        private bool CurrentServerDataValid { get; set; }
        private StorageExplorerDBManager DatabaseManager { get; set; }

        public AddServerPanel() : 
            base(new AddPanelDisplayStrings())
        {
            this.InitializeComponent();

            // Ties the validate button's bottom margin to the authentication control's bottom
            // padding plus 2; for example, a BottomPadding of 12 gives a margin of 14.
            Padding validateButtonMargins = validateButton.Margin;
            validateButtonMargins.Bottom = authenticationControl.BottomPadding + 2;
            validateButton.Margin = validateButtonMargins;

            // DatabaseManager is still null here, so the SQL-dependent buttons start disabled.
            this.generalUpdateGUI();

            this.setupTabIndex();
        }

        protected override IAuthenticationControl AuthenticationControl
        {
            get { return this.authenticationControl; }
        }

        protected override Func<ServerData, bool> ServerFilter
        {
            // Servers for which SEJobsExistOnServer returns true are left out of the list.
            get { return server => !StorageExplorerDBManager.SEJobsExistOnServer(server); }
        }

        protected override void UpdatedServerItems(IList<ServerData> serverDatas)
        {
            // May be called off the UI thread; the call re-enters itself on the UI thread through
            // Invoke and returns.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.UpdatedServerItems(serverDatas)));
                return;
            }

            // Drops the previous selection's state before the items are replaced, so no manager
            // for a vanished server stays live.
            this.ClearOutServerSpecificData();
            serverSelectBox.Items.Clear();
            serverSelectBox.Items.AddRange(serverDatas.ToArray());
            serverSelectBox.Text = (serverDatas.Count > 0) ? PublicStrings.INSTANCESLIST_HEADER : PublicStrings.INSTANCESLIST_HEADER_WHEN_NONE;
            serverSelectBox.Enabled = serverDatas.Count > 0;
            if (serverDatas.Count > 0)
            {
                serverSelectBox.Focus();
            }

            // The drop-down snaps to whole items only when every server fits; with
            // MaxDropDownItems at 8, ten servers set this to false.
            serverSelectBox.IntegralHeight = (serverDatas.Count <= serverSelectBox.MaxDropDownItems);

            this.generalUpdateGUI();
        }

        protected override Button ValidateButton
        {
            get { return this.validateButton; }
        }

        /// <summary>
        /// Numbers the controls 0, 1, 2… in listed order. The indentation mirrors container
        /// nesting, and since TabIndex is compared only among siblings, one running counter still
        /// orders each container correctly.
        /// </summary>
        private void setupTabIndex()
        {
            int tabIndex = 0;
            foreach (var item in new Control[]
            {
                contentPanel,

                    authenticationPanel,

                        authSelectHeaderLabel,
                        authenticationControl,
                        validateButton,

                    sqlInstanceNameLabel,

                    serverSelectPanel, 

                        serverSelectBox,

                    pathToMDFLabel,

                    dbFilesPanel,

                        mdfLayoutPanel,

                            mdfPath,
                            mdfBrowseButton,

                        pathToLDFLabel,

                        ldfLayoutPanel,

                            ldfPath,
                            ldfBrowseButton,

                    addInstanceActionPanel,

                        addInstanceButton
            })
            {
                item.TabIndex = tabIndex++;
            }
        }

        /// <summary>
        /// Unlike ResetData, this neither resets the host query nor refreshes the server list; it
        /// only clears the selection state and the path fields.
        /// </summary>
        private void ClearOutServerSpecificData()
        {
            this.CurrentServerDataValid = false;
            this.CurrentServerData = null;
            this.DatabaseManager = null;

            this.UpdateFileFields();
        }

        /// <summary>
        /// Runs after a successful creation; it asks the base class for a fresh server list and
        /// then refreshes every control.
        /// </summary>
        private void ResetData()
        {
            this.CurrentServerDataValid = false;
            this.CurrentServerData = null;
            this.DatabaseManager = null;

            this.ResetHostDBQuery();
            this.RefreshServerList();

            this.updateAllGUI();
        }

        private void updateAllGUI()
        {
            this.generalUpdateGUI();
            this.UpdateFileFields();
        }

        /// <summary>
        /// The loop enables addInstanceButton whenever a manager exists; the check below then
        /// narrows it to a manager whose configuration is valid.
        /// </summary>
        private void generalUpdateGUI()
        {
            foreach (var control in SQLDependentControls)
            {
                control.Enabled = this.DatabaseManager != null;
            }

            var CurrentServerDataComplete = this.DatabaseManager != null && this.DatabaseManager.IsValidConfiguration;
            if (addInstanceButton.Enabled != CurrentServerDataComplete)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke((MethodInvoker)(() => addInstanceButton.Enabled = CurrentServerDataComplete));
                }
                else
                {
                    addInstanceButton.Enabled = CurrentServerDataComplete;
                }
            }
        }

        /// <summary>
        /// Empty path boxes get the manager's default directories. Text that is already there is
        /// kept, so a folder chosen with Browse survives later refreshes.
        /// </summary>
        private void UpdateFileFields()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => this.UpdateFileFields()));
                return;
            }

            if (this.DatabaseManager == null || !this.CurrentServerDataValid)
            {
                mdfPath.Text = string.Empty;
                ldfPath.Text = string.Empty;
            }
            else
            {
                mdfPath.Text = mdfPath.Text.Equals(string.Empty) ? this.DatabaseManager.DataDirectory.FullName : mdfPath.Text;
                ldfPath.Text = ldfPath.Text.Equals(string.Empty) ? this.DatabaseManager.LogDirectory.FullName : ldfPath.Text;
            }

            // Folders can be changed only for a database that does not exist yet on a server whose
            // connection verified.
            mdfBrowseButton.Enabled = this.DatabaseManager != null && !this.DatabaseManager.IsExisting && this.CurrentServerDataValid;
            ldfBrowseButton.Enabled = this.DatabaseManager != null && !this.DatabaseManager.IsExisting && this.CurrentServerDataValid;

        }

        private void updateSQLCredentials()
        {
            if (this.CurrentServerData != null)
            {
                this.CurrentServerData.applySQLCredentials(this.AuthenticationControl.SQLLogin, this.AuthenticationControl.SQLPassword);
            }
        }

        private void ResetPathFields()
        {
            mdfPath.Text = string.Empty;
            ldfPath.Text = string.Empty;
        }

        /// <summary>
        /// The manager is built even when verification fails. Clearing the paths first lets
        /// UpdateFileFields load this server's defaults. UpdateFileFields runs after
        /// generalUpdateGUI, so its browse-button state overrides the one the loop sets.
        /// </summary>
        private void NewServerSelected()
        {
            this.CurrentServerDataValid = this.verifyConnectionForAdd(this.CurrentServerData);
            this.DatabaseManager = new StorageExplorerDBManager(this.CurrentServerData);
            this.ResetPathFields();
            this.updateAllGUI();

        }

        /// <summary>
        /// Creation and the job start share one wait cursor. On any exception the error is shown
        /// and the method returns without ResetData, so the selection stays for another try.
        /// </summary>
        private void addInstanceButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (CursorManager.ShowWait())
                {
                    this.DatabaseManager.ExecuteCreation(this.CurrentServerData);
                    this.DatabaseManager.JobManager.StartJob(StorageExplorerJobManager.CONFIG_JOB);
                }
            }
            catch (Exception exception)
            {
                this.Cursor = Cursors.Default; // delibarately not using CursorManager here
                ShowError(
                    PublicStrings.DIALOG_TITLE_ERROR_DB_CREATION,
                    string.Format(
                        PublicStrings.DIALOG_MSG_ERROR_DB_CREATION,
                        CurrentServerData.Name),
                    exception);

                return;
            }

            ShowSuccess(
                PublicStrings.DIALOG_TITLE_DB_CREATED,
                string.Format(
                    PublicStrings.DIALOG_MSG_DB_CREATED,
                    CurrentServerData.Name));

            this.ResetData();
        }

        private void serverSelectBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null SelectedItem, as when nothing is selected, leaves the current state
            // untouched.
            if (serverSelectBox.SelectedItem != null)
            {
                this.CurrentServerData = (ServerData)serverSelectBox.SelectedItem;
                NewServerSelected();
            }
        }

        private void mdfBrowseButton_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder shown. On OK, both the text box and the manager's
            // DataDirectory are set, so the displayed path matches the one used for creation.
            // Cancel changes neither.
            this.folderBrowserDialog.SelectedPath = mdfPath.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                mdfPath.Text = this.folderBrowserDialog.SelectedPath;
                this.DatabaseManager.DataDirectory = new DirectoryInfo(this.folderBrowserDialog.SelectedPath);
            }
        }

        private void ldfBrowseButton_Click(object sender, EventArgs e)
        {
            // Mirrors the data-folder handler for the log folder and the manager's LogDirectory.
            this.folderBrowserDialog.SelectedPath = ldfPath.Text;
            if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                ldfPath.Text = this.folderBrowserDialog.SelectedPath;
                this.DatabaseManager.LogDirectory = new DirectoryInfo(this.folderBrowserDialog.SelectedPath);
            }
        }
    }
}
