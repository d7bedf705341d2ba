using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using AlertConfigurationUI.Resources;
using QualaTor.Dialog;
using QualaTor.Utilities;
using AlertConfigurationUI.Model;
using Utility;

namespace AlertConfigurationUI
{
    /// <summary>
    /// This is a base class to host controls common to all different
    /// alert configuration UIs.
    /// </summary>
    /// <remarks>This implements the Observer pattern as defined
    /// by the Gang of Four's Design Patterns book.
    /// This is part of the Model View Controller (MVC) pattern. This is the base view.</remarks>
    public class AlertConfigurationDialog : GaldaLorOkCancelDialog
    {
        static protected readonly Logger.ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();

        protected const int FOUR_DIGIT_MAXIMUM = 9999;

        protected GroupBox selectAlertTypesGroupBox;
        protected GroupBox setNotificationsGroupBox;

        private Panel spacerPanel;

        public AlertConfigurationDialog()
        {
            InitializeComponent();

            // Shown is hooked only at run time, because the designer instantiates this form and
            // has no model to read.
            if (!DesignMode)
            {
                Shown += InitialShow;
            }
        }

        /// <summary>
        /// Access to the email notification panel.
        /// </summary>
        /// <value></value>
        protected virtual EmailNotificationPanel EmailNotificationPanel
        {
            // Derived dialogs must override this; FinishInitializing and UpdateGUI dereference it
            // and fail at run time while it returns null.
            get { return null; }
        }

        /// <summary>
        /// The current alert configuration model
        /// </summary>
        /// <value>The model.</value>
        protected IAlertConfigurationModel Model { get; set; }

        #region Event Handling

        /// <summary>
        /// Publicised for when a new email address is entered into the UI.
        /// </summary>
        /// <param name="newEmailAddress"></param>
        protected void emailAddrTextBox_TextChanged(string newEmailAddress)
        {
            RunSafeCodeForEvent(delegate
            {
                Model.UpdateEmailAddress(newEmailAddress);
            });
        }

        /// <summary>
        /// This must be called by the overriden constructor of the derived class.
        /// </summary>
        protected void FinishInitializing()
        {
            // Call this after the derived InitializeComponent has created the panel and after
            // Model is set, since listeners, limits and UpdateGUI all rely on both.
            if (!DesignMode)
            {
                // Attach our event handlers
                EmailNotificationPanel.SetEmailAddressChangeListener(
                    new EmailNotificationPanel.EmailAddressChange(emailAddrTextBox_TextChanged));
                EmailNotificationPanel.SetTestEmailPressListener(
                    new EmailNotificationPanel.TestEmailPress(testEmailButton_Click));
                EmailNotificationPanel.SetNotificationValueChangeListener(
                    new EmailNotificationPanel.NumericValueChange(notifctnMinutesUpDown_ValueChanged));
                
                // Set the limits
                EmailNotificationPanel.SetMinTimeBetweenAlerts((int)DatabaseConfigurationModel.TIME_BTWN_ALERTS_MIN.TotalMinutes);
                // The maximum is capped at 9999 so the minutes control never has to show more than
                // four digits; a model maximum below that is used as is.
                EmailNotificationPanel.SetMaxTimeBetweenAlerts(
                    Math.Min((int) DatabaseConfigurationModel.TIME_BTWN_ALERTS_MAX.TotalMinutes, FOUR_DIGIT_MAXIMUM));
                SetTabOrdering();
                UpdateGUI();
            }
        }

        /// <summary>
        /// Controls are returned in the tab order wanted; indexes are assigned 1, 2, 3 in array
        /// order, and an empty array leaves tab order and focus unchanged.
        /// </summary>
        protected virtual Control[] GetControlsFor508TabOrdering()
        {
            return new Control[0];
        }

        /// <summary>
        /// Generic exception handler for this UI
        /// </summary>
        /// <param name="e">The exception</param>
        protected void HandleException(Exception e)
        {
            // Only the message is logged here, not the stack trace, unlike the save and test
            // e-mail paths.
            Logger.Error("An error occurred in the Alert Configuration Dialog : " + e.Message);
            MessageBox.Show(
                string.Format("An error has occurred: \n\n{0}", e.Message),
                "Alert Configuration Error",
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            Close();
        }

        /// <summary>
        /// Empty by default; derived dialogs supply the caption and text for the prompt shown in
        /// OnOK.
        /// </summary>
        protected virtual string NoAlertsSelectedCaption { get { return string.Empty; } }

        protected virtual string NoAlertsSelectedText { get { return string.Empty; } }

        /// <summary>
        /// Publicised for when a new notification minutes count is set.
        /// </summary>
        /// <param name="newValue"></param>
        protected void notifctnMinutesUpDown_ValueChanged(decimal newValue)
        {
            // Unlike the e-mail change this is not wrapped in RunSafeCodeForEvent, so the UI is
            // not refreshed here and exceptions are not caught.
            Model.UpdateNotificationWaitPeriod(TimeSpan.FromMinutes((double)newValue));
        }

        protected override void OnCancel()
        {
            // Rollback any changes that were made
            using (CursorManager.ShowWait())
            {
                // Undoes model changes made through the listeners, since each edit updates the
                // model at once rather than on OK.
                Model.RollBackChanges();
            }

            DialogResult = DialogResult.Cancel;
            Close();
        }


        protected override void OnOK()
        {
            try
            {
                // The prompt appears only when alerts are off while some notification method is
                // still on; if both are off, saving goes ahead without asking.
                if (Model.NoAlertsSelected && !Model.NoNotificationMethodsSelected)
                {
                    // Prompt user if they want to shutdown alert monitoring.
                    DialogResult res = SimpleDialogBox.ShowOKCancel(
                        NoAlertsSelectedText,
                        NoAlertsSelectedCaption,
                        MessageBoxIcon.Asterisk);
                    if (res == DialogResult.Cancel)
                    {
                        // Returning here skips Close, so the dialog stays open with edits intact
                        // and the user can pick alert types.
                        return;
                    }
                }

                using (CursorManager.ShowWait())
                {
                    Model.Persist();
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Warning("Exception occurred while persisting a alert configuration: {0}", GeneralUtilities.GetExceptionText(ex));
                DialogBox.ShowException(
                    PublicStrings.ERROR_GENERIC_TITLE,
                    PublicStrings.CONFIG_SAVE_ERROR_MSG,
                    ex);
            }
            // Close runs even after a failed save, so DialogResult is not set to OK and the caller
            // cannot treat the close as a successful save.
            Close();
        }

        protected void RunSafeCodeForEvent(Action action)
        {
            try
            {
                // Panel callbacks may arrive off the UI thread, so the action and refresh are
                // marshalled onto it; any exception from either ends in HandleException, which
                // closes the dialog.
                UIUtility.InvokeIfRequired(this, delegate
                {
                    action();
                    // Skipped while hidden; InitialShow refreshes the controls once the dialog
                    // appears.
                    if (Visible)
                    {
                        UpdateGUI();
                    }
                });
            }
            catch (Exception ex)
            {
                HandleException(ex);
            }
        }

        protected void SetTabOrdering()
        {
            List<Control> children = new List<Control>(GetControlsFor508TabOrdering());

            int nextVal = 1;
            foreach (Control cntrl in children)
            {
                cntrl.TabIndex = nextVal++;
            }

            // CanFocus is false for controls whose form is not yet visible, so during construction
            // this may find nothing; InitialShow repeats the search with CanSelect once shown.
            Control focusCnt = children.Find(delegate(Control cntrl) { return cntrl.CanFocus; });
            if (focusCnt != null)
            {
                focusCnt.Focus();
            }
        }


        /// <summary>
        /// Publicised for when the test email button is pressed for testing purposes.
        /// </summary>
        /// <param name="emailAddress"></param>
        protected void testEmailButton_Click(string emailAddress)
        {
            Cursor oldCursor = Cursor;
            try
            {
                Cursor = Cursors.WaitCursor;
                Model.SendTestEmail();
            }
            catch (Exception ex)
            {
                // Restored here so the cursor is back to normal before the error box appears;
                // finally restores it again on every path.
                Cursor = oldCursor;
                Logger.Warning("Exception occurred while sending a test alert via email: {0}", GeneralUtilities.GetExceptionText(ex));
                DialogBox.ShowException(
                    PublicStrings.ERROR_GENERIC_TITLE,
                    PublicStrings.TEST_EMAIL_ATTEMPT_ERROR_MSG,
                    ex);

                // Returning skips the success message, which appears only when SendTestEmail does
                // not throw.
                return;
            }
            finally
            {
                Cursor = oldCursor;
            }

            MessageBox.Show(
                this,
                PublicStrings.TEST_EMAIL_SENT_MESSAGE,
                PublicStrings.TEST_EMAIL_SENT_CAPTION,
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }
        #endregion

        // updates UI element values according to the model
        // whenever you change the selected widget, you need to call this to update the UI for that widget
        protected void UpdateGUI()
        {
            if (!DesignMode)
            {
                // Update each item as appropriate
                EmailNotificationPanel.EmailAddressText = Model.EmailAddress;
				// Derived state is refreshed last through UpdateThisGUI, after the shared e-mail
				// controls.
				EmailNotificationPanel.SetNotificationValue(Model.TimeBetweenAlerts);
				// The address, interval and test controls are enabled only while the model has
				// e-mail alerts turned on.
				EmailNotificationPanel.EnableControls(Model.EmailAlerts);

                UpdateThisGUI();
            }
        }

        protected virtual void UpdateThisGUI() { }

        private void InitialShow(object obj, EventArgs args)
        {
            List<Control> children = new List<Control>(GetControlsFor508TabOrdering());
            Control focusCnt = children.Find(delegate(Control cntrl) { return cntrl.CanSelect; });
            if (focusCnt != null)
            {
                ActiveControl = focusCnt;
                focusCnt.Select();
            }
            UpdateGUI();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }// of dispose method

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AlertConfigurationDialog));
            this.setNotificationsGroupBox = new GroupBox();
            this.selectAlertTypesGroupBox = new GroupBox();
            this.spacerPanel = new Panel();
            this.dialogContentPanel.SuspendLayout();
            this.mainContentPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // dialogContentPanel
            //
            this.dialogContentPanel.Controls.Add(this.spacerPanel);
            this.dialogContentPanel.Controls.Add(this.selectAlertTypesGroupBox);
            this.dialogContentPanel.Controls.Add(this.setNotificationsGroupBox);
            resources.ApplyResources(this.dialogContentPanel, "dialogContentPanel");
            //
            // mainContentPanel
            //
            resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
            //
            // setNotificationsGroupBox
            //
            resources.ApplyResources(this.setNotificationsGroupBox, "setNotificationsGroupBox");
            this.setNotificationsGroupBox.Name = "setNotificationsGroupBox";
            this.setNotificationsGroupBox.TabStop = false;
            //
            // selectAlertTypesGroupBox
            //
            resources.ApplyResources(this.selectAlertTypesGroupBox, "selectAlertTypesGroupBox");
            this.selectAlertTypesGroupBox.Name = "selectAlertTypesGroupBox";
            this.selectAlertTypesGroupBox.TabStop = false;
            //
            // spacerPanel
            //
            resources.ApplyResources(this.spacerPanel, "spacerPanel");
            this.spacerPanel.Name = "spacerPanel";
            //
            // AlertConfigurationDialog
            //
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlertConfigurationDialog";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.dialogContentPanel.ResumeLayout(false);
            this.mainContentPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }// of InitializeComponent()

        #endregion
        #endregion
    }// of class

}// of namespace
