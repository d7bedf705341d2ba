using System.Windows.Forms;
using InstanceManagerParentDialog.Properties;
using InstanceManagerParentDialog.Resources;
namespace InstanceManagerParentDialog.dialogs
{
    /// <summary>
    /// Generic panel for confirming a batch removal of instances 
    /// </summary>
    partial class ConfirmRemoveInstancesPanel
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.actionPanel = new System.Windows.Forms.Panel();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.removeHeaderLabel = new System.Windows.Forms.Label();
            this.instanceListBox = new System.Windows.Forms.ListBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.informationPanel = new System.Windows.Forms.Panel();
            this.listHeaderLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.alertTypePanel = new System.Windows.Forms.Panel();
            this.alertIconLabel = new System.Windows.Forms.Label();
            this.actionPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.informationPanel.SuspendLayout();
            this.alertTypePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.25352F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.74648F));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(481, 0);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // actionPanel
            // 
            this.actionPanel.AutoSize = true;
            this.actionPanel.Controls.Add(this.cancelButton);
            this.actionPanel.Controls.Add(this.okButton);
            this.actionPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.actionPanel.Location = new System.Drawing.Point(0, 254);
            this.actionPanel.Margin = new System.Windows.Forms.Padding(30, 3, 30, 3);
            this.actionPanel.Name = "actionPanel";
            this.actionPanel.Padding = new System.Windows.Forms.Padding(100, 0, 100, 0);
            this.actionPanel.Size = new System.Drawing.Size(530, 39);
            this.actionPanel.TabIndex = 1;
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(342, 8);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(110, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // removeHeaderLabel
            // 
            this.removeHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.removeHeaderLabel.Location = new System.Drawing.Point(20, 20);
            this.removeHeaderLabel.Name = "removeHeaderLabel";
            this.removeHeaderLabel.Size = new System.Drawing.Size(449, 38);
            this.removeHeaderLabel.TabIndex = 0;
            this.removeHeaderLabel.Text = "You have selected to remove the following instances from SSMS Storage Explorer:";
            // 
            // instanceListBox
            // 
            this.instanceListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.instanceListBox.FormattingEnabled = true;
            this.instanceListBox.Location = new System.Drawing.Point(20, 76);
            this.instanceListBox.Margin = new System.Windows.Forms.Padding(30);
            this.instanceListBox.Name = "instanceListBox";
            this.instanceListBox.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.instanceListBox.Size = new System.Drawing.Size(307, 78);
            this.instanceListBox.TabIndex = 1;
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.informationPanel);
            this.mainPanel.Controls.Add(this.alertTypePanel);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = "mainPanel";
            this.mainPanel.Size = new System.Drawing.Size(530, 254);
            this.mainPanel.TabIndex = 3;
            // 
            // informationPanel
            // 
            this.informationPanel.AutoSize = true;
            this.informationPanel.Controls.Add(this.listHeaderLabel);
            this.informationPanel.Controls.Add(this.footerLabel);
            this.informationPanel.Controls.Add(this.removeHeaderLabel);
            this.informationPanel.Controls.Add(this.instanceListBox);
            this.informationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.informationPanel.Location = new System.Drawing.Point(41, 0);
            this.informationPanel.Name = "informationPanel";
            this.informationPanel.Padding = new System.Windows.Forms.Padding(20);
            this.informationPanel.Size = new System.Drawing.Size(489, 254);
            this.informationPanel.TabIndex = 1;
            // 
            // listHeaderLabel
            // 
            this.listHeaderLabel.AutoSize = true;
            this.listHeaderLabel.Location = new System.Drawing.Point(19, 58);
            this.listHeaderLabel.Name = "listHeaderLabel";
            this.listHeaderLabel.Size = new System.Drawing.Size(85, 13);
            this.listHeaderLabel.TabIndex = 3;
            this.listHeaderLabel.Text = "&Instance names:";
            // 
            // footerLabel
            // 
            this.footerLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerLabel.Location = new System.Drawing.Point(20, 184);
            this.footerLabel.Name = "footerLabel";
            this.footerLabel.Size = new System.Drawing.Size(449, 50);
            this.footerLabel.TabIndex = 2;
            this.footerLabel.Text = "The selected instances and all jobs associated with the instances will be removed from SSMS Storage Explorer.  However, the Storage Explorer database will not be deleted.";
            this.footerLabel.UseCompatibleTextRendering = true;
            // 
            // alertTypePanel
            // 
            this.alertTypePanel.AutoSize = true;
            this.alertTypePanel.Controls.Add(this.alertIconLabel);
            this.alertTypePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.alertTypePanel.Location = new System.Drawing.Point(0, 0);
            this.alertTypePanel.Name = "alertTypePanel";
            this.alertTypePanel.Size = new System.Drawing.Size(41, 254);
            this.alertTypePanel.TabIndex = 0;
            // 
            // alertIconLabel
            // 
            this.alertIconLabel.Image = global::InstanceManagerParentDialog.Properties.Resources.icon_warning;
            this.alertIconLabel.Location = new System.Drawing.Point(7, 15);
            this.alertIconLabel.Name = "alertIconLabel";
            this.alertIconLabel.Size = new System.Drawing.Size(31, 32);
            this.alertIconLabel.TabIndex = 0;
            // 
            // ConfirmRemoveInstancesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.mainPanel);
            this.Controls.Add(this.actionPanel);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ConfirmRemoveInstancesPanel";
            this.Size = new System.Drawing.Size(530, 293);
            this.actionPanel.ResumeLayout(false);
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            this.informationPanel.ResumeLayout(false);
            this.informationPanel.PerformLayout();
            this.alertTypePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private TableLayoutPanel tableLayoutPanel1;
        private Panel actionPanel;
        private Button cancelButton;
        private Button okButton;
        private Label removeHeaderLabel;
        private ListBox instanceListBox;
        private Panel mainPanel;
        private Panel informationPanel;
        private Panel alertTypePanel;
        private Label alertIconLabel;
        private Label footerLabel;
        private Label listHeaderLabel;
    }
}
