using System.Windows.Forms;

namespace StorageExplorer.Common.Controls.Reports.Export
{
    partial class ExportDataDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.mainContentLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.browseButton = new System.Windows.Forms.Button();
            this.selectDataPanel = new System.Windows.Forms.Panel();
            this.fieldsSelectBox = new QualaTor.Panel.SelectAllListBox();
            this.selectExportDataLabel = new System.Windows.Forms.Label();
            this.saveAsPanel = new System.Windows.Forms.Panel();
            this.fileNameTextBox = new System.Windows.Forms.TextBox();
            this.saveAsLabel = new System.Windows.Forms.Label();
            this.exportButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.actionLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.mainContentLayoutPanel.SuspendLayout();
            this.selectDataPanel.SuspendLayout();
            this.saveAsPanel.SuspendLayout();
            this.actionLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mainContentLayoutPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(409, 277);
            this.panel1.TabIndex = 0;
            // 
            // mainContentLayoutPanel
            // 
            this.mainContentLayoutPanel.ColumnCount = 2;
            this.mainContentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 79.6526F));
            this.mainContentLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.34739F));
            this.mainContentLayoutPanel.Controls.Add(this.browseButton, 1, 1);
            this.mainContentLayoutPanel.Controls.Add(this.selectDataPanel, 0, 0);
            this.mainContentLayoutPanel.Controls.Add(this.saveAsPanel, 0, 1);
            this.mainContentLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContentLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainContentLayoutPanel.Margin = new System.Windows.Forms.Padding(6);
            this.mainContentLayoutPanel.Name = "mainContentLayoutPanel";
            this.mainContentLayoutPanel.Padding = new System.Windows.Forms.Padding(3);
            this.mainContentLayoutPanel.RowCount = 2;
            this.mainContentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainContentLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.mainContentLayoutPanel.Size = new System.Drawing.Size(409, 277);
            this.mainContentLayoutPanel.TabIndex = 0;
            // 
            // browseButton
            // 
            this.browseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.browseButton.Location = new System.Drawing.Point(328, 248);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(75, 23);
            this.browseButton.TabIndex = 1;
            this.browseButton.Text = "&Browse...";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // selectDataPanel
            // 
            this.selectDataPanel.Controls.Add(this.fieldsSelectBox);
            this.selectDataPanel.Controls.Add(this.selectExportDataLabel);
            this.selectDataPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectDataPanel.Location = new System.Drawing.Point(6, 6);
            this.selectDataPanel.Name = "selectDataPanel";
            this.selectDataPanel.Size = new System.Drawing.Size(315, 220);
            this.selectDataPanel.TabIndex = 3;
            // 
            // fieldsSelectBox
            // 
            this.fieldsSelectBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fieldsSelectBox.Location = new System.Drawing.Point(0, 13);
            this.fieldsSelectBox.Name = "fieldsSelectBox";
            this.fieldsSelectBox.Size = new System.Drawing.Size(315, 207);
            this.fieldsSelectBox.TabIndex = 0;
            // 
            // selectExportDataLabel
            // 
            this.selectExportDataLabel.AutoSize = true;
            this.selectExportDataLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.selectExportDataLabel.Location = new System.Drawing.Point(0, 0);
            this.selectExportDataLabel.Name = "selectExportDataLabel";
            this.selectExportDataLabel.Size = new System.Drawing.Size(108, 13);
            this.selectExportDataLabel.TabIndex = 1;
            this.selectExportDataLabel.Text = "&Select data to export:";
            // 
            // saveAsPanel
            // 
            this.saveAsPanel.AutoSize = true;
            this.saveAsPanel.Controls.Add(this.fileNameTextBox);
            this.saveAsPanel.Controls.Add(this.saveAsLabel);
            this.saveAsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.saveAsPanel.Location = new System.Drawing.Point(6, 232);
            this.saveAsPanel.Name = "saveAsPanel";
            this.saveAsPanel.Padding = new System.Windows.Forms.Padding(3);
            this.saveAsPanel.Size = new System.Drawing.Size(315, 39);
            this.saveAsPanel.TabIndex = 4;
            // 
            // fileNameTextBox
            // 
            this.fileNameTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fileNameTextBox.Location = new System.Drawing.Point(3, 16);
            this.fileNameTextBox.Name = "fileNameTextBox";
            this.fileNameTextBox.Size = new System.Drawing.Size(309, 20);
            this.fileNameTextBox.TabIndex = 2;
            // 
            // saveAsLabel
            // 
            this.saveAsLabel.AutoSize = true;
            this.saveAsLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveAsLabel.Location = new System.Drawing.Point(3, 3);
            this.saveAsLabel.Name = "saveAsLabel";
            this.saveAsLabel.Size = new System.Drawing.Size(49, 13);
            this.saveAsLabel.TabIndex = 3;
            this.saveAsLabel.Text = "Save &as:";
            // 
            // exportButton
            // 
            this.exportButton.Location = new System.Drawing.Point(238, 19);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 23);
            this.exportButton.TabIndex = 0;
            this.exportButton.Text = "&Export";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(319, 19);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 1;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // actionLayoutPanel
            // 
            this.actionLayoutPanel.AutoSize = true;
            this.actionLayoutPanel.Controls.Add(this.cancelButton);
            this.actionLayoutPanel.Controls.Add(this.exportButton);
            this.actionLayoutPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.actionLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.actionLayoutPanel.Location = new System.Drawing.Point(0, 277);
            this.actionLayoutPanel.Margin = new System.Windows.Forms.Padding(6, 16, 6, 6);
            this.actionLayoutPanel.Name = "actionLayoutPanel";
            this.actionLayoutPanel.Padding = new System.Windows.Forms.Padding(6, 16, 6, 6);
            this.actionLayoutPanel.Size = new System.Drawing.Size(409, 51);
            this.actionLayoutPanel.TabIndex = 2;
            // 
            // ExportDataDialog
            // 
            this.AcceptButton = this.exportButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(409, 328);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.actionLayoutPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDataDialog";
            this.ShowIcon = false;
            this.Text = "Export Data";
            this.panel1.ResumeLayout(false);
            this.mainContentLayoutPanel.ResumeLayout(false);
            this.mainContentLayoutPanel.PerformLayout();
            this.selectDataPanel.ResumeLayout(false);
            this.selectDataPanel.PerformLayout();
            this.saveAsPanel.ResumeLayout(false);
            this.saveAsPanel.PerformLayout();
            this.actionLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel panel1;
        private Button exportButton;
        private TableLayoutPanel mainContentLayoutPanel;
        private QualaTor.Panel.SelectAllListBox fieldsSelectBox;
        private Button browseButton;
        private TextBox fileNameTextBox;
        private FlowLayoutPanel actionLayoutPanel;
        private Button cancelButton;
        private Panel selectDataPanel;
        private Label selectExportDataLabel;
        private Panel saveAsPanel;
        private Label saveAsLabel;
    }
}
