/*
 * Base Windows Forms control that lists the local SQL instances reachable with the credentials the
 * user has selected. Subclasses supply the validate button, the authentication control, an extra
 * server filter and a hook that receives the resulting list. The wiring happens the first time the
 * control becomes visible. The shared HostDBQuery is initialized on a background worker while a
 * modal long-operation dialog blocks the UI thread. InstanceFilter applies the current
 * authentication to each local instance, keeps those that connect, then narrows them with
 * ServerFilter. Refreshes run synchronously when the authentication method changes or a server
 * update arrives; the validate button runs the same filtering on a background worker.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using InstanceManagerParentDialog.Resources;
using Utility;
using Logger;
using GaldaLorDialog;
using StorageExplorerServer.InstanceManager;

#endregion

namespace InstanceManagerParentDialog {
    /// <summary>
    /// Description of StorageExplorerDBControl.
    /// </summary>
    public class StorageExplorerDBUserControl : UserControl {
        /// <summary>
        /// A null displayStrings is replaced by DefaultDisplayStrings the first time the
        /// DisplayStrings property is read. All other wiring waits for the VisibleChanged handler.
        /// </summary>
        internal StorageExplorerDBUserControl(IDisplayStrings displayStrings) {
            _DisplayStrings = displayStrings;
            InitializeComponent();

            VisibleChanged += new EventHandler(Panel_VisibleChanged);
        }

        /// <summary>
        /// Passes null, so the default display strings are used.
        /// </summary>
        public StorageExplorerDBUserControl() : this(null) {

        }

        /// <summary>
        /// Both workers end in LongOperationComplete, which closes the modal dialog opened after
        /// each RunWorkerAsync. Handlers run in subscription order, so
        /// validateSQLCredsComplete_Work runs before the dialog is closed.
        /// </summary>
        private void InitializeComponent() {
            this.dbQueryBackgroundWorker = new BackgroundWorker();
            this.validateSQLCredsWorker = new BackgroundWorker();
            this.SuspendLayout();

            this.dbQueryBackgroundWorker.DoWork += new DoWorkEventHandler(dbQueryBackgroundWorker_DoWork);
            this.dbQueryBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(LongOperationComplete);

            this.validateSQLCredsWorker.DoWork += InstanceListValidation_Work;
            this.validateSQLCredsWorker.RunWorkerCompleted += validateSQLCredsComplete_Work;
            this.validateSQLCredsWorker.RunWorkerCompleted += LongOperationComplete;

            this.Name = "StorageExplorerDBUserControl";
            this.ResumeLayout(false);
        }

        #region UI Tasks

        protected bool verifyConnectionForAdd(ServerData server) {
            return server.verifyConnection();
        }

        //
        //  Called to add or remove the active SQL credentials of the current instance object so that they are removed
        //  or used when the server connection is tested.
        //
        protected void ApplyCurrentAuthentication(ServerData instance) {
            // Branches are tested in order (integrated, SQL, none). If none is selected, the
            // instance keeps whatever credentials it already had.
            if (AuthenticationControl.IsIntegratedSelected) {
                instance.applyIntegratedSecurity();
            } else if (AuthenticationControl.IsSQLSelected) {
                // SQL authentication with an empty login strips all credentials instead of
                // applying a blank login.
                if (String.IsNullOrEmpty(AuthenticationControl.SQLLogin) == true) {
                    instance.removeAllCredentials();
                } else {
                    instance.applySQLCredentials(AuthenticationControl.SQLLogin, AuthenticationControl.SQLPassword);
                }
            } else if (AuthenticationControl.IsNoneSelected) {
                instance.removeAllCredentials();
            }
        }

        // Filter for verifying the server.
        private bool FullServerFilter(ServerData server) {
            // This changes the server object's credentials before the check, so the instance keeps
            // the current authentication afterwards.
            ApplyCurrentAuthentication(server);
            bool verifiedServer = verifyConnectionForAdd(server);
            // ServerFilter only sees servers that connected. An unreachable server returns false
            // without calling it. With no ServerFilter, the result is just the connection check.
            if(ServerFilter != null) {
                if(verifiedServer) {
                    verifiedServer &= ServerFilter(server);
                }
            }
            return verifiedServer;
        }

        //
        //  Applies the current authentication and verifies the connection only.
        //
        private bool VerificationServerFilter(ServerData server) {
            ApplyCurrentAuthentication(server);
            return verifyConnectionForAdd(server);
        }
        #endregion

        #region DB Query Tasks
        private BackgroundWorker dbQueryBackgroundWorker;

        /// <summary>
        /// Runs on a pool thread while the UI thread sits in the modal LongOperationDialog.
        /// </summary>
        private void dbQueryBackgroundWorker_DoWork(Object sender, DoWorkEventArgs e) {
            HostDBQuery.Instance.Initialize();
        }

        private void LongOperationComplete(Object sender, RunWorkerCompletedEventArgs e) {
            LongOperationDialog.Close();
        }

        //
        //  Get the host query database object.  This call can show the UI in the instance that the
        //  HostDBQuery object isn't initialized.
        //
        protected HostDBQuery GetHostDBQuery() {
            // The worker starts before ShowDialog. ShowDialog then blocks until
            // LongOperationComplete closes the dialog, which it does even if Initialize throws.
            if(HostDBQuery.Instance.IsInitialized == false) {
                this.dbQueryBackgroundWorker.RunWorkerAsync();
                LongOperationDialog.ShowDialog();
            }
            return HostDBQuery.Instance;
        }

        protected void ResetHostDBQuery() {
            // Resets the shared instance, then runs initialization again in the background while
            // the query dialog is shown.
            GetHostDBQuery().Reset();

            this.dbQueryBackgroundWorker.RunWorkerAsync();
            ShowUIForLongQueryOperation();
        }
        #endregion

        private LongOperationDialog _LongOperationDialog;
        /// <summary>
        /// Built lazily so ParentForm is read only after the control sits in a form. The one dialog
        /// is reused for both queries and validation, and its title and label are rewritten before
        /// each show.
        /// </summary>
        private LongOperationDialog LongOperationDialog {
            get {
                if(_LongOperationDialog == null) {
                    _LongOperationDialog = new LongOperationDialog(ParentForm);
                    _LongOperationDialog.Title = PublicStrings.LONGOP_DIALOG_TITLE_SQL_QUERY;
                    _LongOperationDialog.ActionLabel = PublicStrings.LONGOP_DIALOG_MSG_SQL_QUERY;
                }
                return _LongOperationDialog;
            }
        }

        #region UI Logic

        //
        //  Displays a warning to the user.
        //
        protected void ShowWarning(string title, string message) {
            Logger.Info("Showing warning to user: " + message);
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        //
        //  Displayed when there is an exception related to app behavior.
        //
        protected void ShowError(string title, string message, Exception e) {
            // Logs the full exception, then shows the message followed by a blank line and the
            // exception text.
            Logger.LogException(title, e, message);
            string exceptionMsg = string.Format("{0}:\n\n{1}", message, GeneralUtilities.GetExceptionText(e));
            MessageBox.Show(exceptionMsg, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        /// <summary>
        /// Displayed when there is not an exception related to app behavior.
        /// </summary>
        /// <param name="title">Message title</param>
        /// <param name="message">Message context</param>
        protected void ShowSuccess(string title, string message) {
            Logger.Info("Success: ", message);
            MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        protected void RefreshServerList() {
            // The callback does nothing; only UpdatedServerItems receives the result.
            RefreshServerList(delegate(IList<ServerData> verifiedInstances, IList<ServerData> filteredlocalInstances) { return;  });
        }

        private void RefreshServerList(OnServerListUpdate notifyNewServerList) {
            // Runs on the calling thread. It may show the initialization dialog and try a
            // connection to every local instance.
            InstanceFilter serverLists = new InstanceFilter(this);
            serverLists.Run();
            notifyNewServerList(serverLists.VerifiedInstances, serverLists.FilteredlocalInstances);
            UpdatedServerItems(serverLists.FilteredlocalInstances);
        }
        #endregion

        #region Validation UI
        //
        // Titles and messages that are unable to be defined by Panel should be instead provided by overriding this interface.
        //
        private IDisplayStrings _DisplayStrings;
        internal interface IDisplayStrings {
            string DialogTitleNoInterfacesFoundWithCredentials();
            string DialogMssgeNoInterfacesFoundWithCredentials();
        }
        private IDisplayStrings DisplayStrings {
            get {
                if(_DisplayStrings == null) {
                    _DisplayStrings = new DefaultDisplayStrings();
                }
                return _DisplayStrings;
            }set {
                _DisplayStrings = value;
            }
        }
        /// <summary>
        /// Each method returns its own name through reflection, for example
        /// "DialogTitleNoInterfacesFoundWithCredentials", when no strings were passed in.
        /// </summary>
        private class DefaultDisplayStrings : IDisplayStrings {
            public string DialogTitleNoInterfacesFoundWithCredentials() {
                return System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
            public string DialogMssgeNoInterfacesFoundWithCredentials() {
                return System.Reflection.MethodBase.GetCurrentMethod().Name;
            }
        }

        private delegate void OnServerListUpdate(IList<ServerData> verifiedInstances, IList<ServerData> filteredlocalInstances);

        //
        // Filter methods require a host query database.
        //
        private class InstanceFilter {
            /// <summary>
            /// Keeps the parent so it can reach the parent's private filters and its host query.
            /// </summary>
            public InstanceFilter(StorageExplorerDBUserControl parent) {
                Parent = parent;
            }
            private StorageExplorerDBUserControl Parent { get; set; }
            public IList<ServerData> VerifiedInstances { get; private set; }
            public IList<ServerData> FilteredlocalInstances { get; private set; }

            /// <summary>
            /// Each instance is connected to twice: once by VerificationServerFilter and again by
            /// FullServerFilter before ServerFilter runs. For example, 5 local instances with 3
            /// reachable and 1 accepted by ServerFilter give VerifiedInstances 3 and
            /// FilteredlocalInstances 1.
            /// </summary>
            public void Run() {
                VerifiedInstances = Parent.GetHostDBQuery().LocalInstances
                    .Where(inst => Parent.VerificationServerFilter(inst)).ToList();
                FilteredlocalInstances = VerifiedInstances.Where(inst => Parent.FullServerFilter(inst)).ToList();
            }
        }
        #endregion


        #region Validation Control

        //
        //  Long Running Worker control: 
        //
        private BackgroundWorker validateSQLCredsWorker;

        //
        //  Protected
        //
        protected virtual Button ValidateButton {
            // The base returns null. The first-show wiring dereferences ValidateButton and
            // AuthenticationControl outside design mode, so subclasses override these to supply
            // the controls.
            get { return null; }
        }
        protected virtual IAuthenticationControl AuthenticationControl {
            get { return null; }
        }
        /// <summary>
        /// Null adds no filtering beyond the connection check.
        /// </summary>
        protected virtual Func<ServerData, bool> ServerFilter {
            get { return null; }
        }
        /// <summary>
        /// Receives the filtered list after each refresh or validation; the base does nothing.
        /// </summary>
        protected virtual void UpdatedServerItems(IList<ServerData> serverDatas) { }

        /// <summary>
        /// Set from the server logger setting when the control is constructed.
        /// </summary>
        protected Logger.ILogger Logger = StorageExplorerServer.EnvironmentSettings.ServerLogger;
        private void ValidateButton_Click(Object sender, EventArgs e) {
            InstanceFilter instanceFilter = new InstanceFilter(this);
            // The same filter object is passed as the worker argument, run on the worker thread
            // and returned as the result.
            validateSQLCredsWorker.RunWorkerAsync(instanceFilter);
            ShowUIForLongValidateOperation();
        }

        private void InstanceListValidation_Work(Object sender, DoWorkEventArgs e) {
            InstanceFilter instanceFilter = (InstanceFilter)e.Argument;
            instanceFilter.Run();
            e.Result = instanceFilter;
        }

        private void validateSQLCredsComplete_Work(Object sender, RunWorkerCompletedEventArgs e) {
            // On error, only the error is shown; LongOperationComplete still closes the dialog.
            if(e.Error != null) {
                ShowError("Validating Instances", "Instance validation failed", e.Error);
                return;
            }
            InstanceFilter instanceFilter = (InstanceFilter)e.Result;
            // The warning depends on the verified count, not the filtered count. The list is
            // passed on even when it is empty.
            if(instanceFilter.VerifiedInstances.Count == 0) {
                ShowWarning(DisplayStrings.DialogTitleNoInterfacesFoundWithCredentials(), DisplayStrings.DialogMssgeNoInterfacesFoundWithCredentials());
            }

            UpdatedServerItems(instanceFilter.FilteredlocalInstances);
        }
        #endregion


        #region UI Update Listeners
        private void Panel_VisibleChanged(object sender, EventArgs e) {
            // Once _FirstShow is false, later visibility changes do nothing. The sender is this
            // control, because the handler is attached to its own VisibleChanged event.
            if(!_FirstShow) { return; }
            UserControl parentPanel = sender as UserControl;
            
            if(parentPanel.Visible) {
                _FirstShow = false;
                // This subscription is made once, on the first time the panel becomes visible. It
                // is removed when the control is disposed.
                GetHostDBQuery().ServerInfoUpdate += new HostDBQuery.ServerInformationUpdated(receivedServerUpdateNotification);
                // Removes a new delegate for the same method and target; delegate equality matches
                // it against the one added above.
                Disposed += delegate { HostDBQuery.Instance.ServerInfoUpdate -= new HostDBQuery.ServerInformationUpdated(receivedServerUpdateNotification); };
                if(!DesignMode) {
                    ValidateButton.Click += new EventHandler(ValidateButton_Click);
                    // Stays disabled until SQL authentication is selected with a non-empty login.
                    ValidateButton.Enabled = false;

                    AuthenticationControl.SetIntegratedSelectAction(NewAuthMethodSelected);
                    AuthenticationControl.SetSQLAuthSelectAction(NewAuthMethodSelected);
                    AuthenticationControl.SQLLoginUpdateListener += new SQLLoginUpdated(sqlTextFieldsUpdated);
                }
            }
        }

        //
        //  Current authentication can be changed with one of the radio buttons.
        //
        private void NewAuthMethodSelected() {
            
            // The wait cursor covers the synchronous refresh, which tries a connection to every
            // local instance.
            Application.UseWaitCursor = true;
            RefreshServerList();
            updateLoginAuthenticationUI();
            Application.UseWaitCursor = false;
        }
        private void updateLoginAuthenticationUI() {
            // For example, SQL selected with login "sa" enables the button; integrated selected
            // disables it.
            ValidateButton.Enabled = AuthenticationControl.IsSQLSelected && String.IsNullOrEmpty(AuthenticationControl.SQLLogin) == false;
        }

        /// <summary>
        /// Raised through HostDBQuery's ServerInfoUpdate, which is subscribed on first show.
        /// </summary>
        private void receivedServerUpdateNotification() {
            RefreshServerList();
        }

        /// <summary>
        /// Updates the validation button state when the login or password text changes.
        /// </summary>
        private void sqlTextFieldsUpdated(string newLogin, string newPassword) {
            // Ignores the arguments and reads the current state from AuthenticationControl.
            updateLoginAuthenticationUI();
        }

        private bool _FirstShow = true;
        #endregion

        #region Query Long Operation
        private delegate void DBQueryLongOperation();

        /// <summary>
        /// Restores the query title and label, since a validation may have replaced them on the
        /// shared dialog.
        /// </summary>
        private void ShowUIForLongQueryOperation() {
            LongOperationDialog.Title = PublicStrings.LONGOP_DIALOG_TITLE_SQL_QUERY;
            LongOperationDialog.ActionLabel = PublicStrings.LONGOP_DIALOG_MSG_SQL_QUERY;

            LongOperationDialog.ShowDialog();
        }

        //
        // Called on user verification events.
        //
        private void ShowUIForLongValidateOperation() {
            // Literal text, unlike the query strings, which come from PublicStrings.
            LongOperationDialog.Title = "Validating Instances";
            LongOperationDialog.ActionLabel = "Finding instances with matching credentials";
            LongOperationDialog.ShowDialog();
        }
        #endregion
    }
}
