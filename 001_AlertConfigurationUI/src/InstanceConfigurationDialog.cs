/*
 * Shows and edits the alert settings of one server instance through an
 * IServerInstanceConfigurationModel. The public constructor chains to the private one, which
 * builds the controls. It then fills the header with the instance name, stores the model and
 * bounds the timeout spinner before calling FinishInitializing. UpdateThisGUI copies model state
 * into the controls. Each CheckedChanged or ValueChanged handler sends the control's new value
 * back to the model through RunSafeCodeForEvent. The timeout is whole minutes in the spinner and a
 * TimeSpan in the model.
 */
using System;
using System.Windows.Forms;

using Alerting.Alerting.Jobs;
using AlertConfigurationUI.Model;
using AlertConfigurationUI.Resources;

namespace AlertConfigurationUI
{
    public class InstanceConfigurationDialog : AlertConfigurationDialog
    {
        private System.ComponentModel.IContainer components;
        private TableLayoutPanel setNotificationsTablePanel;
        private Label setNotificationsHeaderLabel;
        private Panel emailNotificationPanel;
        private EmailNotificationPanel dbEmailNotificationPanel;
        private CheckBox sendEmailCheckBox;
        private Panel saveAlertHistoryPanel;
        private Label saveAlertHistoryNoteLabel;
        private CheckBox saveAlertHistoryCheckBox;
        private Panel AlertTypesPanel;
        private Panel jobTimeoutPanel;
        private Panel durationSelectPanel;
        private FlowLayoutPanel durationPeriodPickerPanel;
        private NumericUpDown jobTimeoutUpDown;
        private Label durationLabel;
        private CheckBox longRunningCheckBox;
        private Panel jobFailsPanel;
        private CheckBox jobFailCheckbox;
        private Label durationPeriodPickerMinutesLabel;
        private Label slctAlertTypesHdrLbl;

        public InstanceConfigurationDialog(IServerInstanceConfigurationModel instanceModel)
            : this()
        {
            // The designer text is used as a composite format string with the instance name as
            // argument {0}, so a literal brace in that resource text would make string.Format
            // throw.
            this.setNotificationsHeaderLabel.Text = string.Format(this.setNotificationsHeaderLabel.Text, instanceModel.InstanceName);
            this.Model = instanceModel;

            // Value is assigned after Minimum and Maximum are set, and the model value is read
            // first because changing the range can raise ValueChanged.
            // NumericUpDown rejects a Value outside the current range, so the model value is
            // brought into it.
            int initialTimeout = (int) instanceModel.LongRunningJobTimeoutValue.TotalMinutes;
            this.jobTimeoutUpDown.Minimum = (int) JobAlertConfiguration.JOB_TIMEOUT_VAL_MIN.TotalMinutes;
            // The upper bound is the smaller of the configured maximum in minutes and
            // FOUR_DIGIT_MAXIMUM, so a larger JOB_TIMEOUT_VAL_MAX never widens the spinner beyond
            // that cap.
            this.jobTimeoutUpDown.Maximum = Math.Min((int) JobAlertConfiguration.JOB_TIMEOUT_VAL_MAX.TotalMinutes, FOUR_DIGIT_MAXIMUM);
            // The value is clamped into range and truncated to whole minutes: with a range of 5 to
            // 120, a model value of 300.5 minutes becomes 300 and then 120. Since the model is
            // already assigned and the handler is attached, a changed value can raise ValueChanged
            // and write the clamped value back to the model.
            this.jobTimeoutUpDown.Value = Math.Max(this.jobTimeoutUpDown.Minimum, Math.Min(this.jobTimeoutUpDown.Maximum, initialTimeout));

            // Runs only once the model is set and the spinner has its range, so anything it
            // triggers sees both.
            FinishInitializing();
        }

        /// <summary>
        /// Only reachable through this() from the public constructor, so no instance exists without
        /// a model.
        /// </summary>
        private InstanceConfigurationDialog()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the text applied to this group box from
            // resources.
            this.selectAlertTypesGroupBox.Text = PublicStrings.SQLINSTANCE_DB_SELECT_ALERT_TYPES;
        }

        #region Properties and Methods Overridden from AlertConfigurationDialog

        protected override EmailNotificationPanel EmailNotificationPanel
        {
            get { return this.dbEmailNotificationPanel; }
        }

        protected override string NoAlertsSelectedCaption
        {
            get { return PublicStrings.SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TITLE; }
        }

        protected override string NoAlertsSelectedText
        {
            get { return PublicStrings.SQLINSTANCE_DB_NOALERTSSLCTD_WARN_TEXT; }
        }

        /// <summary>
        /// Lists each group box and panel ahead of the controls it contains, in layout order from
        /// the notification section down to the minutes label.
        /// </summary>
        protected override Control[] GetControlsFor508TabOrdering()
        {
            return new Control[] 
                     {setNotificationsGroupBox, setNotificationsHeaderLabel,
                      emailNotificationPanel, sendEmailCheckBox, dbEmailNotificationPanel,
                      saveAlertHistoryPanel, saveAlertHistoryCheckBox, saveAlertHistoryNoteLabel,
                      selectAlertTypesGroupBox, AlertTypesPanel, jobFailsPanel, slctAlertTypesHdrLbl, jobFailCheckbox, 
                      jobTimeoutPanel, longRunningCheckBox, durationSelectPanel, durationLabel, durationPeriodPickerPanel, jobTimeoutUpDown, durationPeriodPickerMinutesLabel}; 
        }

        /// <summary>
        /// Setting Checked or Value here can raise the change handlers, which pass the same values
        /// back to the model.
        /// </summary>
        protected override void UpdateThisGUI()
        {
            IServerInstanceConfigurationModel model = (IServerInstanceConfigurationModel) this.Model;

            this.sendEmailCheckBox.Checked = model.EmailAlerts;

            this.saveAlertHistoryNoteLabel.Visible = model.SaveAlerts;
            this.saveAlertHistoryCheckBox.Checked = model.SaveAlerts;

            // Enabled is set only here, so the spinner follows the long-running setting each time
            // this method runs, not on each click.
            this.jobTimeoutUpDown.Enabled = model.LongRunningJobAlerting;

            this.jobFailCheckbox.Checked = model.JobFailures;
            this.longRunningCheckBox.Checked = model.LongRunningJobAlerting;

            int jobTimeout = (int) model.LongRunningJobTimeoutValue.TotalMinutes;
            // Uses the same clamp as the constructor, so an out-of-range model value is shown at
            // the nearest bound.
            this.jobTimeoutUpDown.Value = Math.Max(this.jobTimeoutUpDown.Minimum, Math.Min(this.jobTimeoutUpDown.Maximum, jobTimeout));
        }

        #endregion

        #region Implementation of InstanceConfigurationDialog Abstract assets

        private void jobFailCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            IServerInstanceConfigurationModel model = (IServerInstanceConfigurationModel) this.Model;

            // The model is cast once outside the lambda, and the checkbox state is read when
            // RunSafeCodeForEvent invokes it.
            RunSafeCodeForEvent(() => model.UpdateJobFailuresValue(this.jobFailCheckbox.Checked));
        }

        private void jobTimeoutUpDown_ValueChanged(object sender, EventArgs e)
        {
            IServerInstanceConfigurationModel model = (IServerInstanceConfigurationModel) this.Model;

            // Converts the decimal spinner value to minutes, for example 45 becomes a TimeSpan of
            // 00:45:00.
            RunSafeCodeForEvent(() => model.UpdateJobTimeoutValue(TimeSpan.FromMinutes((double) this.jobTimeoutUpDown.Value)));
        }

        private void longRunningCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            IServerInstanceConfigurationModel model = (IServerInstanceConfigurationModel) this.Model;

            RunSafeCodeForEvent(() => model.UpdateJobLongRunningValue(this.longRunningCheckBox.Checked));
        }

        private void saveAlertHistoryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RunSafeCodeForEvent(() => this.Model.UpdateSaveAlerts(this.saveAlertHistoryCheckBox.Checked));
        }

        private void sendEmailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RunSafeCodeForEvent(() => this.Model.UpdateEmailAlerts(this.sendEmailCheckBox.Checked));
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstanceConfigurationDialog));
            this.setNotificationsTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this.saveAlertHistoryPanel = new System.Windows.Forms.Panel();
            this.saveAlertHistoryNoteLabel = new System.Windows.Forms.Label();
            this.saveAlertHistoryCheckBox = new System.Windows.Forms.CheckBox();
            this.setNotificationsHeaderLabel = new System.Windows.Forms.Label();
            this.emailNotificationPanel = new System.Windows.Forms.Panel();
            this.sendEmailCheckBox = new System.Windows.Forms.CheckBox();
            this.dbEmailNotificationPanel = new EmailNotificationPanel();
            this.AlertTypesPanel = new System.Windows.Forms.Panel();
            this.slctAlertTypesHdrLbl = new System.Windows.Forms.Label();
            this.jobTimeoutPanel = new System.Windows.Forms.Panel();
            this.durationSelectPanel = new System.Windows.Forms.Panel();
            this.durationPeriodPickerPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.jobTimeoutUpDown = new System.Windows.Forms.NumericUpDown();
            this.durationPeriodPickerMinutesLabel = new System.Windows.Forms.Label();
            this.durationLabel = new System.Windows.Forms.Label();
            this.longRunningCheckBox = new System.Windows.Forms.CheckBox();
            this.jobFailsPanel = new System.Windows.Forms.Panel();
            this.jobFailCheckbox = new System.Windows.Forms.CheckBox();
            this.selectAlertTypesGroupBox.SuspendLayout();
            this.setNotificationsGroupBox.SuspendLayout();
            this.dialogContentPanel.SuspendLayout();
            this.mainContentPanel.SuspendLayout();
            this.setNotificationsTablePanel.SuspendLayout();
            this.saveAlertHistoryPanel.SuspendLayout();
            this.emailNotificationPanel.SuspendLayout();
            this.AlertTypesPanel.SuspendLayout();
            this.jobTimeoutPanel.SuspendLayout();
            this.durationSelectPanel.SuspendLayout();
            this.durationPeriodPickerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobTimeoutUpDown)).BeginInit();
            this.jobFailsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectAlertTypesGroupBox
            // 
            resources.ApplyResources(this.selectAlertTypesGroupBox, "selectAlertTypesGroupBox");
            this.selectAlertTypesGroupBox.Controls.Add(this.AlertTypesPanel);
            // 
            // setNotificationsGroupBox
            // 
            resources.ApplyResources(this.setNotificationsGroupBox, "setNotificationsGroupBox");
            this.setNotificationsGroupBox.Controls.Add(this.setNotificationsTablePanel);
            // 
            // dialogContentPanel
            // 
            resources.ApplyResources(this.dialogContentPanel, "dialogContentPanel");
            // 
            // mainContentPanel
            // 
            resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
            // 
            // setNotificationsTablePanel
            // 
            resources.ApplyResources(this.setNotificationsTablePanel, "setNotificationsTablePanel");
            this.setNotificationsTablePanel.Controls.Add(this.saveAlertHistoryPanel, 0, 2);
            this.setNotificationsTablePanel.Controls.Add(this.setNotificationsHeaderLabel, 0, 0);
            this.setNotificationsTablePanel.Controls.Add(this.emailNotificationPanel, 0, 1);
            this.setNotificationsTablePanel.Name = "setNotificationsTablePanel";
            // 
            // saveAlertHistoryPanel
            // 
            resources.ApplyResources(this.saveAlertHistoryPanel, "saveAlertHistoryPanel");
            this.saveAlertHistoryPanel.Controls.Add(this.saveAlertHistoryNoteLabel);
            this.saveAlertHistoryPanel.Controls.Add(this.saveAlertHistoryCheckBox);
            this.saveAlertHistoryPanel.Name = "saveAlertHistoryPanel";
            // 
            // saveAlertHistoryNoteLabel
            // 
            resources.ApplyResources(this.saveAlertHistoryNoteLabel, "saveAlertHistoryNoteLabel");
            this.saveAlertHistoryNoteLabel.Name = "saveAlertHistoryNoteLabel";
            // 
            // saveAlertHistoryCheckBox
            // 
            resources.ApplyResources(this.saveAlertHistoryCheckBox, "saveAlertHistoryCheckBox");
            this.saveAlertHistoryCheckBox.Name = "saveAlertHistoryCheckBox";
            this.saveAlertHistoryCheckBox.UseVisualStyleBackColor = true;
            this.saveAlertHistoryCheckBox.CheckedChanged += new System.EventHandler(this.saveAlertHistoryCheckBox_CheckedChanged);
            // 
            // setNotificationsHeaderLabel
            // 
            resources.ApplyResources(this.setNotificationsHeaderLabel, "setNotificationsHeaderLabel");
            this.setNotificationsHeaderLabel.Name = "setNotificationsHeaderLabel";
            // 
            // emailNotificationPanel
            // 
            this.emailNotificationPanel.Controls.Add(this.sendEmailCheckBox);
            this.emailNotificationPanel.Controls.Add(this.dbEmailNotificationPanel);
            resources.ApplyResources(this.emailNotificationPanel, "emailNotificationPanel");
            this.emailNotificationPanel.Name = "emailNotificationPanel";
            // 
            // sendEmailCheckBox
            // 
            resources.ApplyResources(this.sendEmailCheckBox, "sendEmailCheckBox");
            this.sendEmailCheckBox.Name = "sendEmailCheckBox";
            this.sendEmailCheckBox.UseVisualStyleBackColor = true;
            this.sendEmailCheckBox.CheckedChanged += new System.EventHandler(this.sendEmailCheckBox_CheckedChanged);
            // 
            // dbEmailNotificationPanel
            // 
            resources.ApplyResources(this.dbEmailNotificationPanel, "dbEmailNotificationPanel");
            this.dbEmailNotificationPanel.EmailAddressText = "";
            this.dbEmailNotificationPanel.Name = "dbEmailNotificationPanel";
            // 
            // AlertTypesPanel
            // 
            resources.ApplyResources(this.AlertTypesPanel, "AlertTypesPanel");
            this.AlertTypesPanel.Controls.Add(this.slctAlertTypesHdrLbl);
            this.AlertTypesPanel.Controls.Add(this.jobTimeoutPanel);
            this.AlertTypesPanel.Controls.Add(this.jobFailsPanel);
            this.AlertTypesPanel.Name = "AlertTypesPanel";
            // 
            // slctAlertTypesHdrLbl
            // 
            resources.ApplyResources(this.slctAlertTypesHdrLbl, "slctAlertTypesHdrLbl");
            this.slctAlertTypesHdrLbl.Name = "slctAlertTypesHdrLbl";
            // 
            // jobTimeoutPanel
            // 
            resources.ApplyResources(this.jobTimeoutPanel, "jobTimeoutPanel");
            this.jobTimeoutPanel.Controls.Add(this.durationSelectPanel);
            this.jobTimeoutPanel.Controls.Add(this.longRunningCheckBox);
            this.jobTimeoutPanel.Name = "jobTimeoutPanel";
            // 
            // durationSelectPanel
            // 
            resources.ApplyResources(this.durationSelectPanel, "durationSelectPanel");
            this.durationSelectPanel.Controls.Add(this.durationPeriodPickerPanel);
            this.durationSelectPanel.Controls.Add(this.durationLabel);
            this.durationSelectPanel.Name = "durationSelectPanel";
            // 
            // durationPeriodPickerPanel
            // 
            this.durationPeriodPickerPanel.Controls.Add(this.jobTimeoutUpDown);
            this.durationPeriodPickerPanel.Controls.Add(this.durationPeriodPickerMinutesLabel);
            resources.ApplyResources(this.durationPeriodPickerPanel, "durationPeriodPickerPanel");
            this.durationPeriodPickerPanel.Name = "durationPeriodPickerPanel";
            // 
            // jobTimeoutUpDown
            // 
            resources.ApplyResources(this.jobTimeoutUpDown, "jobTimeoutUpDown");
            this.jobTimeoutUpDown.Name = "jobTimeoutUpDown";
            this.jobTimeoutUpDown.ValueChanged += new System.EventHandler(this.jobTimeoutUpDown_ValueChanged);
            // 
            // durationPeriodPickerMinutesLabel
            // 
            resources.ApplyResources(this.durationPeriodPickerMinutesLabel, "durationPeriodPickerMinutesLabel");
            this.durationPeriodPickerMinutesLabel.Name = "durationPeriodPickerMinutesLabel";
            // 
            // durationLabel
            // 
            resources.ApplyResources(this.durationLabel, "durationLabel");
            this.durationLabel.Name = "durationLabel";
            // 
            // longRunningCheckBox
            // 
            resources.ApplyResources(this.longRunningCheckBox, "longRunningCheckBox");
            this.longRunningCheckBox.Name = "longRunningCheckBox";
            this.longRunningCheckBox.UseVisualStyleBackColor = true;
            this.longRunningCheckBox.CheckedChanged += new System.EventHandler(this.longRunningCheckBox_CheckedChanged);
            // 
            // jobFailsPanel
            // 
            resources.ApplyResources(this.jobFailsPanel, "jobFailsPanel");
            this.jobFailsPanel.Controls.Add(this.jobFailCheckbox);
            this.jobFailsPanel.Name = "jobFailsPanel";
            // 
            // jobFailCheckbox
            // 
            resources.ApplyResources(this.jobFailCheckbox, "jobFailCheckbox");
            this.jobFailCheckbox.Name = "jobFailCheckbox";
            this.jobFailCheckbox.UseVisualStyleBackColor = true;
            this.jobFailCheckbox.CheckedChanged += new System.EventHandler(this.jobFailCheckbox_CheckedChanged);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "InstanceConfigurationDialog";
            this.selectAlertTypesGroupBox.ResumeLayout(false);
            this.selectAlertTypesGroupBox.PerformLayout();
            this.setNotificationsGroupBox.ResumeLayout(false);
            this.setNotificationsGroupBox.PerformLayout();
            this.dialogContentPanel.ResumeLayout(false);
            this.dialogContentPanel.PerformLayout();
            this.mainContentPanel.ResumeLayout(false);
            this.setNotificationsTablePanel.ResumeLayout(false);
            this.setNotificationsTablePanel.PerformLayout();
            this.saveAlertHistoryPanel.ResumeLayout(false);
            this.saveAlertHistoryPanel.PerformLayout();
            this.emailNotificationPanel.ResumeLayout(false);
            this.emailNotificationPanel.PerformLayout();
            this.AlertTypesPanel.ResumeLayout(false);
            this.AlertTypesPanel.PerformLayout();
            this.jobTimeoutPanel.ResumeLayout(false);
            this.jobTimeoutPanel.PerformLayout();
            this.durationSelectPanel.ResumeLayout(false);
            this.durationSelectPanel.PerformLayout();
            this.durationPeriodPickerPanel.ResumeLayout(false);
            this.durationPeriodPickerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.jobTimeoutUpDown)).EndInit();
            this.jobFailsPanel.ResumeLayout(false);
            this.jobFailsPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
