namespace InstanceManagerParentDialog.dialogs
{
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using InstanceManagerParentDialog;

    /// <summary>
    /// A Dialog that allows the user to images to remove.
    /// </summary>
    public class ConfirmRemoveInstancesDialog2 : QualaTor.Dialog.GaldaLorDialog
    {
        private System.ComponentModel.IContainer components;
        private ConfirmRemoveInstancesPanel confirmRemoveInstancesPanel1;

        private ConfirmRemoveInstancesDialog2()
        {
            this.InitializeComponent ();
            
            this.Text = Resources.PublicStrings.DIALOG_TITLE_CONFRM_REMOVE_INSTANCES;

            this.confirmRemoveInstancesPanel1.Answered 
                += new ConfirmRemoveInstancesPanel.UserAnswered (this.UserAnswered);
            this.AcceptButton = this.confirmRemoveInstancesPanel1.AcceptButton;
            this.CancelButton = this.confirmRemoveInstancesPanel1.CancelButton;
        }

        /// <summary>
        /// Verifies with the user they would like to remove the images provided.
        /// </summary>
        /// <param name="instances"></param>
        /// <returns></returns>
        public static bool ConfirmWithUser (System.Collections.Generic.IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            ConfirmRemoveInstancesDialog2 dialog = new ConfirmRemoveInstancesDialog2 ();
            return dialog.ShowAndConfirmWithUser (instances);
        }

        /// <summary>
        /// Sets the images to represent for removal.
        /// </summary>
        /// <param name="instances"></param>
        private void SetInstancesForRemoval (System.Collections.Generic.IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            this.confirmRemoveInstancesPanel1.setInstancesForRemoval (instances);
        }

        /// <summary>
        /// Shows the dialog and waits for the user to answer, returning their answer.
        /// </summary>
        /// <returns></returns>
        private bool ShowAndConfirmWithUser (System.Collections.Generic.IList<StorageExplorerServer.InstanceManager.ServerData> instances)
        {
            this.SetInstancesForRemoval (instances);
            this.ShowDialog ();
            return this.confirmRemoveInstancesPanel1.UserConfirmation;
        }

        /// <summary>
        /// Called when the user has answered a confirmation question.
        /// </summary>
        private void UserAnswered ()
        {
            this.Close ();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (ConfirmRemoveInstancesDialog2));
            this.confirmRemoveInstancesPanel1 = new ConfirmRemoveInstancesPanel ();
            this.mainContentPanel.SuspendLayout ();
            this.SuspendLayout ();
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.Controls.Add (this.confirmRemoveInstancesPanel1);
            resources.ApplyResources (this.mainContentPanel, "mainContentPanel");
            // 
            // confirmRemoveInstancesPanel1
            // 
            resources.ApplyResources (this.confirmRemoveInstancesPanel1, "confirmRemoveInstancesPanel1");
            this.confirmRemoveInstancesPanel1.Name = "confirmRemoveInstancesPanel1";
            // 
            // ConfirmRemoveInstancesDialog2
            // 
            resources.ApplyResources (this, "$this");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfirmRemoveInstancesDialog2";
            this.mainContentPanel.ResumeLayout (false);
            this.mainContentPanel.PerformLayout ();
            this.ResumeLayout (false);
            this.PerformLayout ();
        }

        #endregion
    }
}
