namespace InstanceManagerParentDialog.dialogs
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using InstanceManagerParentDialog;

    /// <summary>
    /// A Dialog that allows the user to images to remove.
    /// </summary>
    public class ConfirmRemoveInstancesDialog : GaldaLorDialog
    {
        /// <summary>
        /// Created lazily by Panel, so the constructor, Load and callers all share one instance.
        /// </summary>
        ConfirmRemoveInstancesPanel _Panel;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verifies with the user they would like to remove the images provided.
        /// </summary>
        /// <param name="instances"></param>
        /// <returns></returns>
        public static bool confirmWithUser(IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            // Each call builds a new dialog, so no answer carries over between calls.
            ConfirmRemoveInstancesDialog dialog = new ConfirmRemoveInstancesDialog();
            return dialog.showAndConfirmWithUser(instances);
        }

        /// <summary>
        /// No changes allowed.
        /// </summary>
        private ConfirmRemoveInstancesDialog()
        {
            InitializeComponent();

            // Reading Panel here creates the panel before Load places it in the content area, so
            // Enter and Escape act on the buttons of the panel that is shown.
            AcceptButton = Panel.AcceptButton;
            CancelButton = Panel.CancelButton;
        }

        public override string GetTitle()
        {
            return Resources.PublicStrings.DIALOG_TITLE_CONFRM_REMOVE_INSTANCES;
        }

        private ConfirmRemoveInstancesPanel Panel
        {
            get
            {
                if (_Panel == null)
                {
                    _Panel = new ConfirmRemoveInstancesPanel();
                    // The handler is attached only when the panel is created, so it fires once per
                    // answer.
                    _Panel.Answered += new ConfirmRemoveInstancesPanel.UserAnswered(UserAnswered);
                }
                return _Panel;
            }
        }

        public override System.Windows.Forms.UserControl getMainContent()
        {
            return Panel;
        }

        /// <summary>
        /// Sets the images to represent for removal.
        /// </summary>
        /// <param name="instances"></param>
        private void setInstancesForRemoval(IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            Panel.setInstancesForRemoval(instances);
        }

        /// <summary>
        /// Shows the dialog and waits for the user to answer, 
        /// returning their answer.
        /// </summary>
        /// <returns></returns>
        private bool showAndConfirmWithUser(IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            setInstancesForRemoval(instances);
            // ShowDialog blocks until the form closes, through UserAnswered or otherwise;
            // UserConfirmation is read only after that.
            ShowDialog();
            return Panel.UserConfirmation;
        }

        /// <summary>
        /// Called when the user has answered a confirmation question.
        /// </summary>
        private void UserAnswered()
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ConfirmRemoveInstancesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "ConfirmRemoveInstancesDialog";
            this.Text = "ConfirmRemoveInstancesDialog";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
