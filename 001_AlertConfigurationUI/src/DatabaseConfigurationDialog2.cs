/*
 * Shows and edits one database's alert settings: which notifications to send (email, visual, saved
 * history) and which kinds of storage object raise alerts. Both public constructors chain to the
 * private one, which builds the controls and tags each storage checkbox with its enum value. They
 * then fill the header, attach a model and call FinishInitializing. Checkbox handlers push user
 * changes into the model, and UpdateThisGUI copies model state back into the controls. While it
 * writes, the storage and "all objects" handlers are detached so the refresh does not echo back
 * into the model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Alerting.Alerting;
using AlertConfigurationUI.Model;
using QualaTor.Dialog;

namespace AlertConfigurationUI 
{
    public class DatabaseConfigurationDialog2 : AlertConfigurationDialog
    {
        /// <summary>
        /// Cache for StorageObjectCheckboxes; null until that property is first read.
        /// </summary>
        Dictionary<OptimalArrayObject, CheckBox> _StorageObjectCheckboxes;

        IContainer components;
        Label slectObjsLabel;
        Panel selectAlertTypesPanel;
        FlowLayoutPanel storageObjectChekboxesPanel;
        CheckBox allStrgObjsCheckBox;
        CheckBox storageSystemCheckBox;
        CheckBox diskPoolsCheckBox;
        CheckBox volumeGroupsCheckBox;
        CheckBox thinVolsCheckBox;
        CheckBox stdVolsCheckBox;
        CheckBox drivesCheckBox;
        TableLayoutPanel setNotificationTablePanel;
        Panel emailNotificationPanel;
        Label setNotificationsHeaderLabel;
        EmailNotificationPanel dbEmailNotificationPanel;
        CheckBox sendEmailCheckBox;
        CheckBox visualAlertsCheckbox;
        Panel saveAlertHistoryPanel;
        CheckBox saveAlertHistoryCheckBox;
        Label saveAlertHistoryNoteLabel;

        public DatabaseConfigurationDialog2(IDatabaseConfigurationModel databaseModel) : this()
        {
            // The header text loaded from resources is used as a format string, with the database
            // name as its argument.
            setNotificationsHeaderLabel.Text = string.Format(setNotificationsHeaderLabel.Text, databaseModel.DatabaseName);
            this.Model = databaseModel;
            FinishInitializing();
        }

        public DatabaseConfigurationDialog2(int databaseID, 
            string databaseName, string dbConnectionString) : this()
        {
            setNotificationsHeaderLabel.Text = string.Format(setNotificationsHeaderLabel.Text, databaseName);
            this.Model = new DatabaseConfigurationModel(databaseID, databaseName, dbConnectionString);                                              
            FinishInitializing();
        }

        /// <summary>
        /// InitializeComponent must run before InitStorageObjectCheckBoxes, because the lazy map
        /// captures the checkbox fields; read earlier, it would cache nulls.
        /// </summary>
        DatabaseConfigurationDialog2()
        {
            InitializeComponent();
            selectAlertTypesGroupBox.Text = Resources.PublicStrings.DIALOG_DB_SELECT_ALERT_TYPES;
            // Replaces the empty-string Tag the designer gives storageSystemCheckBox;
            // storageObjectCheckBoxChange casts Tag to OptimalArrayObject and would throw without
            // this.
            InitStorageObjectCheckBoxes();
        }

        protected override EmailNotificationPanel EmailNotificationPanel { get { return dbEmailNotificationPanel; } }
        protected override string NoAlertsSelectedCaption { get { return Resources.PublicStrings.DIALOG_DB_NOALERTSSLCTD_WARN_TITLE; } }
        protected override string NoAlertsSelectedText { get { return Resources.PublicStrings.DIALOG_DB_NOALERTSSLCTD_WARN_TEXT; } }
        /// <summary>
        /// Links each storage object kind to its checkbox, and gives the iteration order used to
        /// refresh and to apply "all". Built once on first read and then reused.
        /// </summary>
        Dictionary<OptimalArrayObject, CheckBox> StorageObjectCheckboxes 
        {
            get
            {
                if (_StorageObjectCheckboxes == null)
                {
                    _StorageObjectCheckboxes = new Dictionary<OptimalArrayObject, CheckBox>()
                    {
                        {OptimalArrayObject.STORAGE_ARRAY, storageSystemCheckBox}, 
                        {OptimalArrayObject.DISK_POOL, diskPoolsCheckBox}, 
                        {OptimalArrayObject.VOLUME_GROUP, volumeGroupsCheckBox}, 
                        {OptimalArrayObject.THIN_VOLUME, thinVolsCheckBox}, 
                        {OptimalArrayObject.VOLUME, stdVolsCheckBox}, 
                        {OptimalArrayObject.DISK_DRIVE, drivesCheckBox}
                    };
                }

                return _StorageObjectCheckboxes;
            }
        }

        /// <summary>
        /// Returns the focus order the base dialog applies for keyboard navigation; group boxes and
        /// panels come before the controls they contain.
        /// </summary>
        protected override Control[] GetControlsFor508TabOrdering()
        {
            var controls = new Control[]
            {
                setNotificationsGroupBox,
                setNotificationTablePanel,
                sendEmailCheckBox,
                dbEmailNotificationPanel,
                visualAlertsCheckbox,
                saveAlertHistoryPanel,
                saveAlertHistoryCheckBox,
                selectAlertTypesGroupBox,
                selectAlertTypesPanel,
                allStrgObjsCheckBox,
                storageObjectChekboxesPanel,
                storageSystemCheckBox,
                diskPoolsCheckBox,
                volumeGroupsCheckBox,
                thinVolsCheckBox,
                stdVolsCheckBox,
                drivesCheckBox,
            };

            return controls;
        }

        protected override void UpdateThisGUI()
        {
            try
            {
                // The cast assumes every constructor set an IDatabaseConfigurationModel; any other
                // model type throws here and goes to HandleException.
                var model = (IDatabaseConfigurationModel)this.Model;
                UpdateCheckBox(visualAlertsCheckbox, model.VisualAlerts);
                UpdateCheckBox(saveAlertHistoryCheckBox, model.SaveAlerts);
                // The note about saved history is visible only while saving is enabled.
                saveAlertHistoryNoteLabel.Visible = model.SaveAlerts;
                UpdateCheckBox(sendEmailCheckBox, model.EmailAlerts);
                               
                foreach (var arrayObj in StorageObjectCheckboxes.Keys)
                {
                    // Written silently so that refreshing from the model does not call
                    // UpdateStorageObject with the value just read.
                    UpdateStorageObjectCheckBoxSilently(arrayObj, model.EnabledStorageObjectAlerts.Contains(arrayObj));
                }

                //avoid triggering the all objs checbox event handler
                var enableAllObjsCheckBox = new List<CheckBox>(StorageObjectCheckboxes.Values)
                    .TrueForAll(cb => cb.CheckState == CheckState.Checked);
                this.allStrgObjsCheckBox.CheckedChanged -= allStrgObjsCheckBox_CheckedChanged;
                this.allStrgObjsCheckBox.Checked = enableAllObjsCheckBox;
                this.allStrgObjsCheckBox.CheckedChanged += allStrgObjsCheckBox_CheckedChanged;
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        /// <summary>
        /// Applies the "all" state to every kind, both to its checkbox (silently) and to the model,
        /// then refreshes the whole view once.
        /// </summary>
        void allStrgObjsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            var enableAllObjs = allStrgObjsCheckBox.Checked;
            foreach (var arrayObj in StorageObjectCheckboxes.Keys)
            {
                var checkBox = StorageObjectCheckboxes[arrayObj];
                UpdateStorageObjectCheckBoxSilently(arrayObj, enableAllObjs);
                ((IDatabaseConfigurationModel)this.Model).UpdateStorageObject(arrayObj, enableAllObjs);
            }

            UpdateGUI();
        }

        void InitStorageObjectCheckBoxes()
        {
            CheckBox checkBox;
            foreach (var arrayObj in StorageObjectCheckboxes.Keys)
            {
                checkBox = StorageObjectCheckboxes[arrayObj];
                checkBox.Tag = arrayObj;
            }
        }

        void saveAlertHistoryCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // RunSafeCodeForEvent wraps the model update for this event.
            RunSafeCodeForEvent(() => this.Model.UpdateSaveAlerts(saveAlertHistoryCheckBox.Checked));
        }

        void SendEmailCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            RunSafeCodeForEvent(() => this.Model.UpdateEmailAlerts(sendEmailCheckBox.Checked));
        }

        /// <summary>
        /// Shared handler for all six storage checkboxes; the kind comes from the Tag set in
        /// InitStorageObjectCheckBoxes.
        /// </summary>
        void storageObjectCheckBoxChange(object sender, EventArgs e)
        {
            var cb = (CheckBox)sender;
            RunSafeCodeForEvent(() => ((IDatabaseConfigurationModel)this.Model).UpdateStorageObject((OptimalArrayObject)cb.Tag, cb.Checked));
        }

        /// <summary>
        /// Writes only on a real difference, so CheckedChanged fires only when the value changes.
        /// When it does fire, the handler stores the same value back into the model.
        /// </summary>
        void UpdateCheckBox(CheckBox checkBox, bool isChecked)
        {
            if (checkBox.Checked != isChecked)
            {
                checkBox.Checked = isChecked;
            }
        }

        /// <summary>
        /// The handler is detached around the write so that setting Checked does not reach the
        /// model. Reattaching afterwards keeps exactly one subscription.
        /// </summary>
        void UpdateStorageObjectCheckBoxSilently(OptimalArrayObject arrayObj, bool isChecked)
        {
            CheckBox cb = StorageObjectCheckboxes[arrayObj];
            cb.CheckedChanged -= storageObjectCheckBoxChange;
            cb.Checked = isChecked;
            cb.CheckedChanged += storageObjectCheckBoxChange;
        }

        void UpdateTextBox(TextBox textBox, String value)
        {
            if (textBox.Text != value)
            {
                textBox.Text = value;
            }
        }

        /// <summary>
        /// Shows the time span as whole minutes, truncated: 90.5 minutes becomes 90.
        /// </summary>
        void UpdateTimeField(NumericUpDown upDownControl, TimeSpan timeSpan)
        {
            var newValue = (int)timeSpan.TotalMinutes;
            if (upDownControl.Value != newValue)
            {
                try
                {
                    // If the value is outside the control's Minimum–Maximum range, the set throws,
                    // the exception is swallowed and the control keeps its old value.
                    upDownControl.Value = newValue;
                }
                catch
                {
                    //This throws an exception if the total minutes is out of range of the up down controler
                }
            }
        }

        void visualAlertsCheckbox_CheckedChanged(object sender, EventArgs e)
        {
           ((IDatabaseConfigurationModel)this.Model).UpdateVisualAlertsValue(visualAlertsCheckbox.Checked);
           // Refreshes the view right after the model changes, so the controls reflect the model's
           // resulting state.
           this.UpdateGUI();
        }

        protected override void Dispose(bool disposing)
        {
            // components may be null when nothing registered with it; the base class disposes the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and fills the group boxes inherited from the base dialog. Text, size
        /// and position come from resources. Layout is suspended throughout and resumed at the end,
        /// so positions are computed once.
        /// </summary>
        void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DatabaseConfigurationDialog2));
            this.slectObjsLabel = new Label();
            this.selectAlertTypesPanel = new Panel();
            this.storageObjectChekboxesPanel = new FlowLayoutPanel();
            this.storageSystemCheckBox = new CheckBox();
            this.diskPoolsCheckBox = new CheckBox();
            this.volumeGroupsCheckBox = new CheckBox();
            this.thinVolsCheckBox = new CheckBox();
            this.stdVolsCheckBox = new CheckBox();
            this.drivesCheckBox = new CheckBox();
            this.allStrgObjsCheckBox = new CheckBox();
            this.setNotificationTablePanel = new TableLayoutPanel();
            this.setNotificationsHeaderLabel = new Label();
            this.emailNotificationPanel = new Panel();
            this.dbEmailNotificationPanel = new EmailNotificationPanel();
            this.sendEmailCheckBox = new CheckBox();
            this.visualAlertsCheckbox = new CheckBox();
            this.saveAlertHistoryPanel = new Panel();
            this.saveAlertHistoryNoteLabel = new Label();
            this.saveAlertHistoryCheckBox = new CheckBox();
            this.selectAlertTypesGroupBox.SuspendLayout();
            this.setNotificationsGroupBox.SuspendLayout();
            this.dialogContentPanel.SuspendLayout();
            this.mainContentPanel.SuspendLayout();
            this.selectAlertTypesPanel.SuspendLayout();
            this.storageObjectChekboxesPanel.SuspendLayout();
            this.setNotificationTablePanel.SuspendLayout();
            this.emailNotificationPanel.SuspendLayout();
            this.saveAlertHistoryPanel.SuspendLayout();
            base.SuspendLayout();
            resources.ApplyResources(this.selectAlertTypesGroupBox, "selectAlertTypesGroupBox");
            this.selectAlertTypesGroupBox.Controls.Add(this.selectAlertTypesPanel);
            this.setNotificationsGroupBox.Controls.Add(this.setNotificationTablePanel);
            resources.ApplyResources(this.setNotificationsGroupBox, "setNotificationsGroupBox");
            resources.ApplyResources(this.dialogContentPanel, "dialogContentPanel");
            resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
            resources.ApplyResources(this.slectObjsLabel, "slectObjsLabel");
            this.slectObjsLabel.Name = "slectObjsLabel";
            resources.ApplyResources(this.selectAlertTypesPanel, "selectAlertTypesPanel");
            this.selectAlertTypesPanel.Controls.Add(this.slectObjsLabel);
            this.selectAlertTypesPanel.Controls.Add(this.storageObjectChekboxesPanel);
            this.selectAlertTypesPanel.Controls.Add(this.allStrgObjsCheckBox);
            this.selectAlertTypesPanel.Name = "selectAlertTypesPanel";
            resources.ApplyResources(this.storageObjectChekboxesPanel, "storageObjectChekboxesPanel");
            this.storageObjectChekboxesPanel.Controls.Add(this.storageSystemCheckBox);
            this.storageObjectChekboxesPanel.Controls.Add(this.diskPoolsCheckBox);
            this.storageObjectChekboxesPanel.Controls.Add(this.volumeGroupsCheckBox);
            this.storageObjectChekboxesPanel.Controls.Add(this.thinVolsCheckBox);
            this.storageObjectChekboxesPanel.Controls.Add(this.stdVolsCheckBox);
            this.storageObjectChekboxesPanel.Controls.Add(this.drivesCheckBox);
            this.storageObjectChekboxesPanel.Name = "storageObjectChekboxesPanel";
            resources.ApplyResources(this.storageSystemCheckBox, "storageSystemCheckBox");
            this.storageSystemCheckBox.Name = "storageSystemCheckBox";
            this.storageSystemCheckBox.Tag = "";
            this.storageSystemCheckBox.UseVisualStyleBackColor = true;
            this.storageSystemCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.diskPoolsCheckBox, "diskPoolsCheckBox");
            this.diskPoolsCheckBox.Name = "diskPoolsCheckBox";
            this.diskPoolsCheckBox.UseVisualStyleBackColor = true;
            this.diskPoolsCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.volumeGroupsCheckBox, "volumeGroupsCheckBox");
            this.volumeGroupsCheckBox.Name = "volumeGroupsCheckBox";
            this.volumeGroupsCheckBox.UseVisualStyleBackColor = true;
            this.volumeGroupsCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.thinVolsCheckBox, "thinVolsCheckBox");
            this.thinVolsCheckBox.Name = "thinVolsCheckBox";
            this.thinVolsCheckBox.UseVisualStyleBackColor = true;
            this.thinVolsCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.stdVolsCheckBox, "stdVolsCheckBox");
            this.stdVolsCheckBox.Name = "stdVolsCheckBox";
            this.stdVolsCheckBox.UseVisualStyleBackColor = true;
            this.stdVolsCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.drivesCheckBox, "drivesCheckBox");
            this.drivesCheckBox.Name = "drivesCheckBox";
            this.drivesCheckBox.UseVisualStyleBackColor = true;
            this.drivesCheckBox.CheckedChanged += new System.EventHandler(this.storageObjectCheckBoxChange);
            resources.ApplyResources(this.allStrgObjsCheckBox, "allStrgObjsCheckBox");
            this.allStrgObjsCheckBox.Name = "allStrgObjsCheckBox";
            this.allStrgObjsCheckBox.UseVisualStyleBackColor = true;
            this.allStrgObjsCheckBox.CheckedChanged += new System.EventHandler(this.allStrgObjsCheckBox_CheckedChanged);
            resources.ApplyResources(this.setNotificationTablePanel, "setNotificationTablePanel");
            this.setNotificationTablePanel.Controls.Add(this.setNotificationsHeaderLabel, 0, 0);
            this.setNotificationTablePanel.Controls.Add(this.emailNotificationPanel, 0, 1);
            this.setNotificationTablePanel.Controls.Add(this.visualAlertsCheckbox, 0, 2);
            this.setNotificationTablePanel.Controls.Add(this.saveAlertHistoryPanel, 0, 3);
            this.setNotificationTablePanel.Name = "setNotificationTablePanel";
            resources.ApplyResources(this.setNotificationsHeaderLabel, "setNotificationsHeaderLabel");
            this.setNotificationsHeaderLabel.Name = "setNotificationsHeaderLabel";
            this.emailNotificationPanel.Controls.Add(this.dbEmailNotificationPanel);
            this.emailNotificationPanel.Controls.Add(this.sendEmailCheckBox);
            resources.ApplyResources(this.emailNotificationPanel, "emailNotificationPanel");
            this.emailNotificationPanel.Name = "emailNotificationPanel";
            resources.ApplyResources(this.dbEmailNotificationPanel, "dbEmailNotificationPanel");
            this.dbEmailNotificationPanel.EmailAddressText = "";
            this.dbEmailNotificationPanel.Name = "dbEmailNotificationPanel";
            resources.ApplyResources(this.sendEmailCheckBox, "sendEmailCheckBox");
            this.sendEmailCheckBox.Name = "sendEmailCheckBox";
            this.sendEmailCheckBox.UseVisualStyleBackColor = true;
            this.sendEmailCheckBox.CheckedChanged += new System.EventHandler(this.SendEmailCheckBox_CheckedChanged);
            resources.ApplyResources(this.visualAlertsCheckbox, "visualAlertsCheckbox");
            this.visualAlertsCheckbox.Name = "visualAlertsCheckbox";
            this.visualAlertsCheckbox.UseVisualStyleBackColor = true;
            this.visualAlertsCheckbox.CheckedChanged += new System.EventHandler(this.visualAlertsCheckbox_CheckedChanged);
            resources.ApplyResources(this.saveAlertHistoryPanel, "saveAlertHistoryPanel");
            this.saveAlertHistoryPanel.Controls.Add(this.saveAlertHistoryNoteLabel);
            this.saveAlertHistoryPanel.Controls.Add(this.saveAlertHistoryCheckBox);
            this.saveAlertHistoryPanel.Name = "saveAlertHistoryPanel";
            resources.ApplyResources(this.saveAlertHistoryNoteLabel, "saveAlertHistoryNoteLabel");
            this.saveAlertHistoryNoteLabel.Name = "saveAlertHistoryNoteLabel";
            resources.ApplyResources(this.saveAlertHistoryCheckBox, "saveAlertHistoryCheckBox");
            this.saveAlertHistoryCheckBox.Name = "saveAlertHistoryCheckBox";
            this.saveAlertHistoryCheckBox.UseVisualStyleBackColor = true;
            this.saveAlertHistoryCheckBox.CheckedChanged += new System.EventHandler(this.saveAlertHistoryCheckBox_CheckedChanged);
            resources.ApplyResources(this, "$this");
            base.Name = "DatabaseConfigurationDialog2";
            this.selectAlertTypesGroupBox.ResumeLayout(false);
            this.selectAlertTypesGroupBox.PerformLayout();
            this.setNotificationsGroupBox.ResumeLayout(false);
            this.dialogContentPanel.ResumeLayout(false);
            this.mainContentPanel.ResumeLayout(false);
            this.selectAlertTypesPanel.ResumeLayout(false);
            this.selectAlertTypesPanel.PerformLayout();
            this.storageObjectChekboxesPanel.ResumeLayout(false);
            this.storageObjectChekboxesPanel.PerformLayout();
            this.setNotificationTablePanel.ResumeLayout(false);
            this.setNotificationTablePanel.PerformLayout();
            this.emailNotificationPanel.ResumeLayout(false);
            this.emailNotificationPanel.PerformLayout();
            this.saveAlertHistoryPanel.ResumeLayout(false);
            this.saveAlertHistoryPanel.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
