using System.ComponentModel;
using System.Windows.Forms;

namespace InstanceManagerParentDialog
{
    partial class AddServerPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.contentPanel = new System.Windows.Forms.Panel();
            this.dbFilesPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mdfLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pathToMDFLabel = new System.Windows.Forms.Label();
            this.mdfBrowseButton = new System.Windows.Forms.Button();
            this.mdfPath = new System.Windows.Forms.TextBox();
            this.ldfLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.pathToLDFLabel = new System.Windows.Forms.Label();
            this.ldfPath = new System.Windows.Forms.TextBox();
            this.ldfBrowseButton = new System.Windows.Forms.Button();
            this.authSelectHeaderLabel = new System.Windows.Forms.Label();
            this.authenticationPanel = new System.Windows.Forms.TableLayoutPanel();
            this.authenticationControl = new AuthenticationControl();
            this.validateButton = new System.Windows.Forms.Button();
            this.serverSelectPanel = new System.Windows.Forms.TableLayoutPanel();
            this.serverSelectBox = new System.Windows.Forms.ComboBox();
            this.addInstanceActionPanel = new System.Windows.Forms.Panel();
            this.addInstanceButton = new System.Windows.Forms.Button();
            this.sqlInstanceNameLabel = new System.Windows.Forms.Label();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.contentPanel.SuspendLayout();
            this.dbFilesPanel.SuspendLayout();
            this.mdfLayoutPanel.SuspendLayout();
            this.ldfLayoutPanel.SuspendLayout();
            this.authenticationPanel.SuspendLayout();
            this.serverSelectPanel.SuspendLayout();
            this.addInstanceActionPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // contentPanel
            // 
            this.contentPanel.AutoSize = true;
            this.contentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.contentPanel.Controls.Add(this.dbFilesPanel);
            this.contentPanel.Controls.Add(this.authSelectHeaderLabel);
            this.contentPanel.Controls.Add(this.authenticationPanel);
            this.contentPanel.Controls.Add(this.serverSelectPanel);
            this.contentPanel.Controls.Add(this.addInstanceActionPanel);
            this.contentPanel.Controls.Add(this.sqlInstanceNameLabel);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 0);
            this.contentPanel.Margin = new System.Windows.Forms.Padding(15);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Padding = new System.Windows.Forms.Padding(15);
            this.contentPanel.Size = new System.Drawing.Size(480, 480);
            this.contentPanel.TabIndex = 1;
            // 
            // dbFilesPanel
            // 
            this.dbFilesPanel.ColumnCount = 1;
            this.dbFilesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.dbFilesPanel.Controls.Add(this.mdfLayoutPanel, 0, 0);
            this.dbFilesPanel.Controls.Add(this.ldfLayoutPanel, 0, 1);
            this.dbFilesPanel.Location = new System.Drawing.Point(12, 254);
            this.dbFilesPanel.Name = "dbFilesPanel";
            this.dbFilesPanel.RowCount = 2;
            this.dbFilesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dbFilesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dbFilesPanel.Size = new System.Drawing.Size(457, 165);
            this.dbFilesPanel.TabIndex = 31;
            // 
            // mdfLayoutPanel
            // 
            this.mdfLayoutPanel.AutoSize = true;
            this.mdfLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mdfLayoutPanel.ColumnCount = 2;
            this.mdfLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mdfLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mdfLayoutPanel.Controls.Add(this.pathToMDFLabel, 0, 0);
            this.mdfLayoutPanel.Controls.Add(this.mdfBrowseButton, 1, 1);
            this.mdfLayoutPanel.Controls.Add(this.mdfPath, 0, 1);
            this.mdfLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdfLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.mdfLayoutPanel.Name = "mdfLayoutPanel";
            this.mdfLayoutPanel.RowCount = 2;
            this.mdfLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mdfLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mdfLayoutPanel.Size = new System.Drawing.Size(451, 76);
            this.mdfLayoutPanel.TabIndex = 24;                        
            // 
            // pathToMDFLabel
            // 
            this.pathToMDFLabel.AutoSize = true;            
            this.pathToMDFLabel.Location = new System.Drawing.Point(3, 0);
            this.pathToMDFLabel.Name = "pathToMDFLabel";
            this.pathToMDFLabel.Size = new System.Drawing.Size(194, 13);
            this.pathToMDFLabel.TabIndex = 11;
            this.pathToMDFLabel.Text = "Path to Storage Explorer da&ta file (.mdf):";
            // 
            // mdfBrowseButton
            // 
            this.mdfBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mdfBrowseButton.Enabled = false;
            this.mdfBrowseButton.Location = new System.Drawing.Point(373, 16);
            this.mdfBrowseButton.Name = "mdfBrowseButton";
            this.mdfBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.mdfBrowseButton.TabIndex = 15;
            this.mdfBrowseButton.Text = "&Browse...";
            this.mdfBrowseButton.UseVisualStyleBackColor = true;
            this.mdfBrowseButton.Click += new System.EventHandler(this.mdfBrowseButton_Click);
            // 
            // mdfPath
            // 
            this.mdfPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mdfPath.Enabled = false;
            this.mdfPath.Location = new System.Drawing.Point(5, 18);
            this.mdfPath.Margin = new System.Windows.Forms.Padding(5);
            this.mdfPath.Multiline = true;
            this.mdfPath.Name = "mdfPath";
            this.mdfPath.ReadOnly = true;
            this.mdfPath.Size = new System.Drawing.Size(346, 53);
            this.mdfPath.TabIndex = 13;
            // 
            // ldfLayoutPanel
            // 
            this.ldfLayoutPanel.AutoSize = true;            
            this.ldfLayoutPanel.ColumnCount = 2;
            this.ldfLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ldfLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.ldfLayoutPanel.Controls.Add(this.pathToLDFLabel, 0, 0);
            this.ldfLayoutPanel.Controls.Add(this.ldfPath, 0, 1);
            this.ldfLayoutPanel.Controls.Add(this.ldfBrowseButton, 1, 1);
            this.ldfLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldfLayoutPanel.Location = new System.Drawing.Point(3, 85);
            this.ldfLayoutPanel.Name = "ldfLayoutPanel";
            this.ldfLayoutPanel.RowCount = 2;
            this.ldfLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ldfLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.ldfLayoutPanel.Size = new System.Drawing.Size(451, 77);
            this.ldfLayoutPanel.TabIndex = 25;                        
            // 
            // pathToLDFLabel
            // 
            this.pathToLDFLabel.AutoSize = true;            
            this.pathToLDFLabel.Location = new System.Drawing.Point(3, 0);
            this.pathToLDFLabel.Name = "pathToLDFLabel";
            this.pathToLDFLabel.Size = new System.Drawing.Size(181, 13);
            this.pathToLDFLabel.TabIndex = 12;
            this.pathToLDFLabel.Text = "Path to Storage Explorer l&og file (.ldf):";
            // 
            // ldfPath
            // 
            this.ldfPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ldfPath.Enabled = false;
            this.ldfPath.Location = new System.Drawing.Point(5, 18);
            this.ldfPath.Margin = new System.Windows.Forms.Padding(5);
            this.ldfPath.Multiline = true;
            this.ldfPath.Name = "ldfPath";
            this.ldfPath.ReadOnly = true;
            this.ldfPath.Size = new System.Drawing.Size(346, 54);
            this.ldfPath.TabIndex = 14;
            // 
            // ldfBrowseButton
            // 
            this.ldfBrowseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ldfBrowseButton.Enabled = false;
            this.ldfBrowseButton.Location = new System.Drawing.Point(373, 16);
            this.ldfBrowseButton.Name = "ldfBrowseButton";
            this.ldfBrowseButton.Size = new System.Drawing.Size(75, 23);
            this.ldfBrowseButton.TabIndex = 16;
            this.ldfBrowseButton.Text = "B&rowse...";
            this.ldfBrowseButton.UseVisualStyleBackColor = true;
            this.ldfBrowseButton.Click += new System.EventHandler(this.ldfBrowseButton_Click);
            // 
            // authSelectHeaderLabel
            // 
            this.authSelectHeaderLabel.AutoSize = true;
            this.authSelectHeaderLabel.Location = new System.Drawing.Point(9, 15);
            this.authSelectHeaderLabel.Name = "authSelectHeaderLabel";
            this.authSelectHeaderLabel.Size = new System.Drawing.Size(78, 13);
            this.authSelectHeaderLabel.TabIndex = 30;
            this.authSelectHeaderLabel.Text = "Connect using:";
            // 
            // authenticationPanel
            // 
            this.authenticationPanel.AutoSize = true;
            this.authenticationPanel.ColumnCount = 2;
            this.authenticationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.authenticationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.authenticationPanel.Controls.Add(this.authenticationControl, 0, 0);
            this.authenticationPanel.Controls.Add(this.validateButton, 1, 0);
            this.authenticationPanel.Location = new System.Drawing.Point(12, 32);
            this.authenticationPanel.Name = "authenticationPanel";
            this.authenticationPanel.RowCount = 1;
            this.authenticationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.authenticationPanel.Size = new System.Drawing.Size(457, 145);
            this.authenticationPanel.TabIndex = 29;
            // 
            // authenticationControl
            // 
            this.authenticationControl.AutoSize = true;
            this.authenticationControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.authenticationControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.authenticationControl.Location = new System.Drawing.Point(3, 3);
            this.authenticationControl.MinimumSize = new System.Drawing.Size(300, 100);
            this.authenticationControl.Name = "authenticationControl";
            this.authenticationControl.Size = new System.Drawing.Size(370, 139);
            this.authenticationControl.TabIndex = 27;
            // 
            // validateButton
            // 
            this.validateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.validateButton.AutoSize = true;
            this.validateButton.Location = new System.Drawing.Point(379, 108);
            this.validateButton.Margin = new System.Windows.Forms.Padding(3, 3, 3, 14);
            this.validateButton.Name = "validateButton";
            this.validateButton.Size = new System.Drawing.Size(75, 23);
            this.validateButton.TabIndex = 28;
            this.validateButton.Text = "&Validate";
            this.validateButton.UseVisualStyleBackColor = true;
            // 
            // serverSelectPanel
            // 
            this.serverSelectPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.serverSelectPanel.AutoSize = true;
            this.serverSelectPanel.ColumnCount = 2;
            this.serverSelectPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.serverSelectPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.serverSelectPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.serverSelectPanel.Controls.Add(this.serverSelectBox, 0, 0);
            this.serverSelectPanel.Location = new System.Drawing.Point(12, 196);
            this.serverSelectPanel.Name = "serverSelectPanel";
            this.serverSelectPanel.RowCount = 1;
            this.serverSelectPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.serverSelectPanel.Size = new System.Drawing.Size(457, 41);
            this.serverSelectPanel.TabIndex = 22;
            // 
            // serverSelectBox
            // 
            this.serverSelectBox.FormattingEnabled = true;
            this.serverSelectBox.Location = new System.Drawing.Point(10, 10);
            this.serverSelectBox.Margin = new System.Windows.Forms.Padding(10);
            this.serverSelectBox.Name = "serverSelectBox";
            this.serverSelectBox.Size = new System.Drawing.Size(333, 21);
            this.serverSelectBox.TabIndex = 3;   
            this.serverSelectBox.SelectedIndexChanged += new System.EventHandler(this.serverSelectBox_SelectedIndexChanged);
            // 
            // addInstanceActionPanel
            // 
            this.addInstanceActionPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.addInstanceActionPanel.AutoSize = true;
            this.addInstanceActionPanel.Controls.Add(this.addInstanceButton);
            this.addInstanceActionPanel.Location = new System.Drawing.Point(12, 426);
            this.addInstanceActionPanel.Name = "addInstanceActionPanel";
            this.addInstanceActionPanel.Size = new System.Drawing.Size(457, 32);
            this.addInstanceActionPanel.TabIndex = 19;
            // 
            // addInstanceButton
            // 
            this.addInstanceButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.addInstanceButton.Enabled = false;
            this.addInstanceButton.Location = new System.Drawing.Point(366, 6);
            this.addInstanceButton.Name = "addInstanceButton";
            this.addInstanceButton.Size = new System.Drawing.Size(88, 23);
            this.addInstanceButton.TabIndex = 18;
            this.addInstanceButton.Text = "Add Instanc&e";
            this.addInstanceButton.UseVisualStyleBackColor = true;
            this.addInstanceButton.Click += new System.EventHandler(this.addInstanceButton_Click);
            // 
            // sqlInstanceNameLabel
            // 
            this.sqlInstanceNameLabel.AutoSize = true;
            this.sqlInstanceNameLabel.Location = new System.Drawing.Point(9, 180);
            this.sqlInstanceNameLabel.Name = "sqlInstanceNameLabel";
            this.sqlInstanceNameLabel.Size = new System.Drawing.Size(117, 13);
            this.sqlInstanceNameLabel.TabIndex = 1;
            this.sqlInstanceNameLabel.Text = "&Database server name:";
            // 
            // AddServerPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentPanel);
            this.Margin = new System.Windows.Forms.Padding(15);
            this.Name = "AddServerPanel";
            this.Size = new System.Drawing.Size(480, 480);
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            this.dbFilesPanel.ResumeLayout(false);
            this.dbFilesPanel.PerformLayout();
            this.mdfLayoutPanel.ResumeLayout(false);
            this.mdfLayoutPanel.PerformLayout();
            this.ldfLayoutPanel.ResumeLayout(false);
            this.ldfLayoutPanel.PerformLayout();
            this.authenticationPanel.ResumeLayout(false);
            this.authenticationPanel.PerformLayout();
            this.serverSelectPanel.ResumeLayout(false);
            this.addInstanceActionPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel contentPanel;
        private Button addInstanceButton;
        private Button ldfBrowseButton;
        private TextBox ldfPath;
        private TextBox mdfPath;
        private Label pathToLDFLabel;
        private Label pathToMDFLabel;
        private Label sqlInstanceNameLabel;
        private FolderBrowserDialog folderBrowserDialog;
        private Panel addInstanceActionPanel;
        private TableLayoutPanel mdfLayoutPanel;
        private TableLayoutPanel serverSelectPanel;
        private TableLayoutPanel ldfLayoutPanel;
        private ComboBox serverSelectBox;
        private AuthenticationControl authenticationControl;
        private Button validateButton;
        private TableLayoutPanel authenticationPanel;
        private Label authSelectHeaderLabel;
        private TableLayoutPanel dbFilesPanel;
        private Button mdfBrowseButton;
    }
}
