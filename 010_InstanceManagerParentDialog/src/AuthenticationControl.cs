/*
 * A WinForms user control that lets the user choose Windows integrated or SQL Server
 * authentication and, for SQL, type a login and password. Its tracked choice (NONE, SQL or
 * INTEGRATED), the typed credentials and an enabled flag live in one lazily created state object.
 * The public setters and the radio button handlers change that state and then call updateUI, which
 * copies the state onto the radio buttons and text boxes. A user's radio click runs a
 * caller-supplied callback only when the state actually changes. Each edit of either text box
 * raises SQLLoginUpdateListener with both current texts.
 */
namespace InstanceManagerParentDialog
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using InstanceManagerParentDialog.Resources;

    /// <summary>
    /// Receives the full current login and password text after every edit in either text box, not
    /// just the part that changed.
    /// </summary>
    public delegate void SQLLoginUpdated(
        string login,
        string password);

    /// <summary>
    /// Authentication type selector
    /// </summary>
    public class AuthenticationControl : UserControl, IAuthenticationControl
    {
        /// <summary>
        /// Holds the values updateUI renders. The radio handlers compare against it to tell a real
        /// user change from an echo of updateUI's own Checked assignments.
        /// </summary>
        internal class AuthenticationState
        {
            internal CurrentAuthenticationMethod CurrentAuthenticationSelection
            {
                get;

                set;
            }

            /// <summary>
            /// Gates every input in updateUI. Each shown setter sets it to true.
            /// </summary>
            internal bool Enabled
            {
                get;

                set;
            }

            internal string SQLLogin
            {
                get;

                set;
            }

            internal string SQLPassword
            {
                get;

                set;
            }
        }

        /// <summary>
        /// Enum for the possible authentication types.
        /// </summary>
        public enum CurrentAuthenticationMethod
        {
            /// <summary>
            /// No authentication
            /// </summary>
            NONE,

            /// <summary>
            /// SQL authentication
            /// </summary>
            SQL,

            /// <summary>
            /// Integrated (windows login) authentication
            /// </summary>
            INTEGRATED
        }

        /// <summary>
        /// Read only through CurrentAuthenticationState, which creates it on first use.
        /// </summary>
        private AuthenticationControl.AuthenticationState _AuthenticationState;

        /// <summary>
        /// May hold null; IntegratedSecuritySelectAction then hands out a no-op instead.
        /// </summary>
        private Action _IntegratedSecuritySelected;

        private Action _SQLServerSecuritySelectAction;

        private IContainer components;
        private TableLayoutPanel authenticationPanel;
        private RadioButton sqlAuthMethod;
        private RadioButton intSecurityMethod;
        private TableLayoutPanel sqlAuthLayoutPanel;
        private Label sqlLoginLabel;
        private Label sqlPasswordLabel;
        private TextBox sqlLoginField;
        private TextBox sqlPasswordField;
        private TableLayoutPanel selectAuthenticationTypePanel;

        /// <summary>
        /// Raised from updateSqlLoginListeners; it may have no subscribers.
        /// </summary>
        public event SQLLoginUpdated SQLLoginUpdateListener;

        /// <summary>
        /// InitializeComponent must run first because setupTabIndex and updateUI use the controls
        /// it creates. The first state access inside updateUI builds the state as NONE, so both
        /// radios start unchecked and both text boxes start disabled.
        /// </summary>
        public AuthenticationControl()
        {
            this.InitializeComponent();
            this.setupTabIndex();
            this.updateUI();
        }

        /// <summary>
        /// The gap between the password box's bottom edge and its parent's height. For example, a
        /// parent 60 high with the box ending at 52 gives 8.
        /// </summary>
        public int BottomPadding
        {
            get
            {
                return this.sqlPasswordField.Parent.Height - this.sqlPasswordField.Bottom;
            }
        }

        /// <summary>
        /// This and the next two predicates read the lazy state, so the first call on a fresh
        /// control sees NONE.
        /// </summary>
        public bool IsIntegratedSelected
        {
            get
            {
                return this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.INTEGRATED;
            }
        }

        public bool IsNoneSelected
        {
            get
            {
                return this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.NONE;
            }
        }

        public bool IsSQLSelected
        {
            get
            {
                return this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.SQL;
            }
        }

        /// <summary>
        /// Kept in step with the text box by sqlLoginField_TextChanged. SetToInitialState empties
        /// it.
        /// </summary>
        public string SQLLogin
        {
            get
            {
                return this.CurrentAuthenticationState.SQLLogin;
            }
        }

        public string SQLPassword
        {
            get
            {
                return this.CurrentAuthenticationState.SQLPassword;
            }
        }

        /// <summary>
        /// The field is assigned before SetToInitialState runs. That call reads this property
        /// again, finds the field set and does not recurse.
        /// </summary>
        private AuthenticationControl.AuthenticationState CurrentAuthenticationState
        {
            get
            {
                if (_AuthenticationState == null)
                {
                    _AuthenticationState = new AuthenticationControl.AuthenticationState();

                    this.SetToInitialState();
                }

                return _AuthenticationState;
            }
        }

        /// <summary>
        /// Substitutes a no-op so the handler can invoke it without a null check. Setting null just
        /// brings the no-op back on the next read.
        /// </summary>
        private Action IntegratedSecuritySelectAction
        {
            get
            {
                if (_IntegratedSecuritySelected == null)
                {
                    _IntegratedSecuritySelected = delegate
                    {
                        //do nothing
                    };
                }
                return _IntegratedSecuritySelected;
            }
            set
            {
                _IntegratedSecuritySelected = value;
            }
        }

        private Action SQLServerSecuritySelectAction
        {
            get
            {
                if (_SQLServerSecuritySelectAction == null)
                {
                    _SQLServerSecuritySelectAction = delegate
                    {
                        //do nothing
                    };
                }
                return _SQLServerSecuritySelectAction;
            }
            set
            {
                _SQLServerSecuritySelectAction = value;
            }
        }

        /// <summary>
        /// Only the tracked values are reset; the text boxes keep whatever text they hold. updateUI
        /// then unchecks both radios and disables both text boxes.
        /// </summary>
        public void SetToInitialState()
        {
            this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.NONE;
            this.CurrentAuthenticationState.SQLLogin = string.Empty;
            this.CurrentAuthenticationState.SQLPassword = string.Empty;
            this.CurrentAuthenticationState.Enabled = true;

            this.updateUI();
        }

        /// <summary>
        /// Sets the UI to be using integrated security/windows authentication.
        /// </summary>
        public void SetUseIntegratedAuthentication()
        {
            this.CurrentAuthenticationState.Enabled = true;
            this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.INTEGRATED;
            // updateUI checks the radio and raises CheckedChanged. Because the state already
            // matches, the handler only refreshes the UI, so a programmatic selection never runs
            // IntegratedSecuritySelectAction.
            this.updateUI();
        }

        /// <summary>
        /// Sets the UI to be using SQL authentication.
        /// </summary>
        public void SetUseSQLAuthentication()
        {
            this.CurrentAuthenticationState.Enabled = true;
            this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.SQL;
            this.updateUI();
        }

        private void intSecurityMethod_CheckedChanged(object sender, EventArgs e)
        {
            post_intSecurityMethod_CheckedChanged();
        }

        /// <summary>
        /// A selection of SQL is an empty selection if the login field is empty.  This should be checked when
        /// determining if the proper login information has been provided.
        /// </summary>
        /// <returns></returns>
        private bool IsEmptySQLSelection()
        {
            // True only for SQL with a null or empty login text; the password is not considered.
            return this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.SQL
                && string.IsNullOrEmpty(this.sqlLoginField.Text);
        }

        /// <summary>
        /// Executes integrated security selection actions, which when changed, will
        /// update the UI and listeners accordingly.  If no change occurs, the UI is simply updated
        /// to a check state matching that of SQLSelectionState value.
        /// </summary>
        private void post_intSecurityMethod_CheckedChanged()
        {
            // Selecting one radio unchecks the other, so each click fires both handlers. Only the
            // handler whose radio became checked acts on it.
            if (this.intSecurityMethod.Checked == false)
            {
                //don't care event when the changed.
                return;
            }

            // Matches when updateUI set Checked itself from the state. Refreshing without a
            // callback stops the change being reported twice.
            if (this.intSecurityMethod.Checked == this.IsIntegratedSelected)
            {
                // No selection change has occurred.  This happens when the initial state has been set.
                this.updateUI();
                return;
            }

            // Record the change
            this.SelectionChangedTo(CurrentAuthenticationMethod.INTEGRATED);
            this.updateUI();
            // Runs after the state and UI are updated, so the callback already sees INTEGRATED
            // through IsIntegratedSelected.
            this.IntegratedSecuritySelectAction();
        }

        private void SelectionChangedTo(CurrentAuthenticationMethod selectionChanged)
        {
            // From the handlers the requested radio is already checked, so the first branch
            // records the request. The else branches fall back to the other method when the
            // requested radio is unchecked and a method was already chosen.
            if (selectionChanged == CurrentAuthenticationMethod.INTEGRATED)
            {
                if (this.intSecurityMethod.Checked == true || this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.NONE)
                {
                    //select nothing or SQL/one of these is checked then selection changed
                    this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.INTEGRATED;
                }
                else
                {
                    //Force to have SQL selected
                    this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.SQL;
                }
            }
            else if (selectionChanged == CurrentAuthenticationMethod.SQL)
            {
                if (this.sqlAuthMethod.Checked == true || this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.NONE)
                {
                    //in case SQL checking box success, or None is selected
                    this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.SQL;
                }
                else
                {
                    this.CurrentAuthenticationState.CurrentAuthenticationSelection = CurrentAuthenticationMethod.INTEGRATED;
                }
            }
        }

        /// <summary>
        /// Sets up this controls internal controls' tab index to an appropriate value.
        /// </summary>
        private void setupTabIndex()
        {
            // Numbered in array order from 0: the outer panels get 0 and 1, intSecurityMethod 2,
            // sqlAuthMethod 3, and sqlPasswordField ends at 8.
            Control[] controls = new Control[]{
                this.authenticationPanel,
                this.selectAuthenticationTypePanel,

                //First choicea
                this.intSecurityMethod,

                //Second choice
                this.sqlAuthMethod,
                this.sqlAuthLayoutPanel,
                this.sqlLoginLabel,
                this.sqlLoginField,
                this.sqlPasswordLabel,
                this.sqlPasswordField};
            int tabIndex = 0;
            foreach (Control control in controls)
            {
                control.TabIndex = tabIndex++;
            }
        }

        private void sqlAuthMethod_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sqlAuthMethod.Checked == false)
            {
                return;
            }

            // Same echo check as the integrated handler, applied to the SQL radio.
            if (this.sqlAuthMethod.Checked == this.IsSQLSelected)
            {
                // No selection change has occurred.  This happens when the initial state has been set.
                this.updateUI();
                return;
            }

            // Record the change
            this.SelectionChangedTo(CurrentAuthenticationMethod.SQL);
            this.updateUI();
            // Called only after a real user change to SQL, never after SetUseSQLAuthentication.
            this.SQLServerSecuritySelectAction();
        }

        private void sqlLoginField_TextChanged(object sender, EventArgs e)
        {
            // Stores the text first so listeners and SQLLogin agree when the event fires.
            this.CurrentAuthenticationState.SQLLogin = sqlLoginField.Text;
            this.updateSqlLoginListeners();
        }

        private void sqlPasswordField_TextChanged(object sender, EventArgs e)
        {
            this.CurrentAuthenticationState.SQLPassword = sqlPasswordField.Text;
            this.updateSqlLoginListeners();
        }

        private void updateSqlLoginListeners()
        {
            // Passes the text boxes' current texts; the stored state holds the same values at this
            // point.
            if (this.SQLLoginUpdateListener != null)
            {
                this.SQLLoginUpdateListener(this.sqlLoginField.Text, this.sqlPasswordField.Text);
            }
        }

        /// <summary>
        /// Updates the UI to reflect the current state tracked by this instance as reflected in the CurrentAuthenticationState.
        /// </summary>
        private void updateUI()
        {
            // Control properties may only be set on the thread that owns the control. Invoke
            // reruns this method there and blocks until it finishes.
            if (this.InvokeRequired == true)
            {
                MethodInvoker action = delegate { updateUI(); };
                this.Invoke(action);
                return;
            }

            // Assigning Checked can raise CheckedChanged. The state already matches by then, so
            // the handlers only call back here once, and the repeat assignment changes nothing.
            intSecurityMethod.Checked = this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.INTEGRATED;
            
            bool sqlLoginUIState = this.CurrentAuthenticationState.CurrentAuthenticationSelection == CurrentAuthenticationMethod.SQL;
            sqlAuthMethod.Checked = sqlLoginUIState;

            intSecurityMethod.Enabled = this.CurrentAuthenticationState.Enabled;
            sqlAuthMethod.Enabled = this.CurrentAuthenticationState.Enabled;
            // The credential boxes are usable only while SQL is selected and the control is
            // enabled; NONE and INTEGRATED disable them.
            sqlLoginField.Enabled = sqlLoginUIState && this.CurrentAuthenticationState.Enabled;
            sqlPasswordField.Enabled = sqlLoginUIState && this.CurrentAuthenticationState.Enabled;
        }

        /// <summary>
        /// Sets a delegate for notification of when integrated security is selected.
        /// </summary>
        /// <param name="integrateSelectAction"></param>
        public void SetIntegratedSelectAction(Action integrateSelectAction)
        {
            // Passing null restores the no-op callback.
            IntegratedSecuritySelectAction = integrateSelectAction;
        }

        /// <summary>
        /// Sets a delegate for notification of when the validation action is performed.
        /// </summary>
        /// 
        /// <param name="sqlAuthSelectAction"></param>
        public void SetSQLAuthSelectAction(Action sqlAuthSelectAction)
        {
            // Runs only when the user switches to SQL with the radio button.
            SQLServerSecuritySelectAction = sqlAuthSelectAction;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls go with
            // base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Applies layout and text from the control's resources and hooks up the four event
        /// handlers. The constructor depends on those handlers being attached before its own
        /// updateUI runs.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthenticationControl));
            this.authenticationPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sqlAuthMethod = new System.Windows.Forms.RadioButton();
            this.intSecurityMethod = new System.Windows.Forms.RadioButton();
            this.sqlAuthLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.sqlLoginLabel = new System.Windows.Forms.Label();
            this.sqlPasswordLabel = new System.Windows.Forms.Label();
            this.sqlLoginField = new System.Windows.Forms.TextBox();
            this.sqlPasswordField = new System.Windows.Forms.TextBox();
            this.selectAuthenticationTypePanel = new System.Windows.Forms.TableLayoutPanel();
            this.authenticationPanel.SuspendLayout();
            this.sqlAuthLayoutPanel.SuspendLayout();
            this.selectAuthenticationTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // authenticationPanel
            // 
            resources.ApplyResources(this.authenticationPanel, "authenticationPanel");
            this.authenticationPanel.Controls.Add(this.sqlAuthLayoutPanel, 0, 1);
            this.authenticationPanel.Controls.Add(this.selectAuthenticationTypePanel, 0, 0);
            this.authenticationPanel.Name = "authenticationPanel";
            // 
            // sqlAuthMethod
            // 
            resources.ApplyResources(this.sqlAuthMethod, "sqlAuthMethod");
            this.sqlAuthMethod.Name = "sqlAuthMethod";
            this.sqlAuthMethod.TabStop = true;
            this.sqlAuthMethod.UseVisualStyleBackColor = true;
            this.sqlAuthMethod.CheckedChanged += new System.EventHandler(this.sqlAuthMethod_CheckedChanged);
            // 
            // intSecurityMethod
            // 
            resources.ApplyResources(this.intSecurityMethod, "intSecurityMethod");
            this.intSecurityMethod.Name = "intSecurityMethod";
            this.intSecurityMethod.TabStop = true;
            this.intSecurityMethod.UseVisualStyleBackColor = true;
            this.intSecurityMethod.CheckedChanged += new System.EventHandler(this.intSecurityMethod_CheckedChanged);
            // 
            // sqlAuthLayoutPanel
            // 
            resources.ApplyResources(this.sqlAuthLayoutPanel, "sqlAuthLayoutPanel");
            this.sqlAuthLayoutPanel.Controls.Add(this.sqlLoginLabel, 0, 0);
            this.sqlAuthLayoutPanel.Controls.Add(this.sqlPasswordLabel, 0, 1);
            this.sqlAuthLayoutPanel.Controls.Add(this.sqlLoginField, 1, 0);
            this.sqlAuthLayoutPanel.Controls.Add(this.sqlPasswordField, 1, 1);
            this.sqlAuthLayoutPanel.Name = "sqlAuthLayoutPanel";
            // 
            // sqlLoginLabel
            // 
            resources.ApplyResources(this.sqlLoginLabel, "sqlLoginLabel");
            this.sqlLoginLabel.Name = "sqlLoginLabel";
            // 
            // sqlPasswordLabel
            // 
            resources.ApplyResources(this.sqlPasswordLabel, "sqlPasswordLabel");
            this.sqlPasswordLabel.Name = "sqlPasswordLabel";
            // 
            // sqlLoginField
            // 
            resources.ApplyResources(this.sqlLoginField, "sqlLoginField");
            this.sqlLoginField.Name = "sqlLoginField";
            this.sqlLoginField.TextChanged += new System.EventHandler(this.sqlLoginField_TextChanged);
            // 
            // sqlPasswordField
            // 
            resources.ApplyResources(this.sqlPasswordField, "sqlPasswordField");
            this.sqlPasswordField.Name = "sqlPasswordField";
            this.sqlPasswordField.UseSystemPasswordChar = true;
            this.sqlPasswordField.TextChanged += new System.EventHandler(this.sqlPasswordField_TextChanged);
            // 
            // selectAuthenticationTypePanel
            // 
            resources.ApplyResources(this.selectAuthenticationTypePanel, "selectAuthenticationTypePanel");
            this.selectAuthenticationTypePanel.Controls.Add(this.sqlAuthMethod, 0, 1);
            this.selectAuthenticationTypePanel.Controls.Add(this.intSecurityMethod, 0, 0);
            this.selectAuthenticationTypePanel.Name = "selectAuthenticationTypePanel";
            // 
            // AuthenticationControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.authenticationPanel);
            this.Name = "AuthenticationControl";
            this.authenticationPanel.ResumeLayout(false);
            this.authenticationPanel.PerformLayout();
            this.sqlAuthLayoutPanel.ResumeLayout(false);
            this.sqlAuthLayoutPanel.PerformLayout();
            this.selectAuthenticationTypePanel.ResumeLayout(false);
            this.selectAuthenticationTypePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
