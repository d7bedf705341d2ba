namespace ArrayDiscoveryGUI
{
    partial class addStorageArraysForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(addStorageArraysForm));
            this.UserInputForIP1 = new System.Windows.Forms.TextBox();
            this.manualAddBtn = new System.Windows.Forms.Button();
            this.manualAddGroup = new System.Windows.Forms.GroupBox();
            this.ipCtrl2Label = new System.Windows.Forms.Label();
            this.ipCtrl1Label = new System.Windows.Forms.Label();
            this.UserInputForIP2 = new System.Windows.Forms.TextBox();
            this.automaticAddGroup = new System.Windows.Forms.GroupBox();
            this.discoveredStorageArraysLabel = new System.Windows.Forms.Label();
            this.automaticAddButton = new System.Windows.Forms.Button();
            this.autoDiscoveredStorageArrays = new System.Windows.Forms.CheckedListBox();
            this.autoDiscoverBtn = new System.Windows.Forms.Button();
            this.selectedStorageArraysGroup = new System.Windows.Forms.GroupBox();
            this.rmveSlctdButton = new System.Windows.Forms.Button();
            this.selectedStorageArrays = new System.Windows.Forms.ListBox();
            this.brandingPanel = new System.Windows.Forms.Panel();
            this.BrandingLabel = new System.Windows.Forms.Label();
            this.dialogOKBtn = new System.Windows.Forms.Button();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.dialogCompletePanel = new System.Windows.Forms.Panel();
            this.dialogInfoLabel = new System.Windows.Forms.Label();
            this.manualAddGroup.SuspendLayout();
            this.automaticAddGroup.SuspendLayout();
            this.selectedStorageArraysGroup.SuspendLayout();
            this.brandingPanel.SuspendLayout();
            this.mainContentPanel.SuspendLayout();
            this.dialogCompletePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // UserInputForIP1
            // 
            resources.ApplyResources(this.UserInputForIP1, "UserInputForIP1");
            this.UserInputForIP1.Name = "UserInputForIP1";
            // 
            // manualAddBtn
            // 
            resources.ApplyResources(this.manualAddBtn, "manualAddBtn");
            this.manualAddBtn.Name = "manualAddBtn";
            this.manualAddBtn.UseVisualStyleBackColor = true;
            this.manualAddBtn.Click += new System.EventHandler(this.manualAddBtn_Click);
            // 
            // manualAddGroup
            // 
            resources.ApplyResources(this.manualAddGroup, "manualAddGroup");
            this.manualAddGroup.Controls.Add(this.ipCtrl2Label);
            this.manualAddGroup.Controls.Add(this.ipCtrl1Label);
            this.manualAddGroup.Controls.Add(this.UserInputForIP2);
            this.manualAddGroup.Controls.Add(this.manualAddBtn);
            this.manualAddGroup.Controls.Add(this.UserInputForIP1);
            this.manualAddGroup.Name = "manualAddGroup";
            this.manualAddGroup.TabStop = false;
            this.manualAddGroup.Enter += new System.EventHandler(this.manualAddGroup_Enter);
            this.manualAddGroup.Leave += new System.EventHandler(this.manualAddGroup_Leave);
            // 
            // ipCtrl2Label
            // 
            resources.ApplyResources(this.ipCtrl2Label, "ipCtrl2Label");
            this.ipCtrl2Label.Name = "ipCtrl2Label";
            // 
            // ipCtrl1Label
            // 
            resources.ApplyResources(this.ipCtrl1Label, "ipCtrl1Label");
            this.ipCtrl1Label.Name = "ipCtrl1Label";
            // 
            // UserInputForIP2
            // 
            resources.ApplyResources(this.UserInputForIP2, "UserInputForIP2");
            this.UserInputForIP2.Name = "UserInputForIP2";
            // 
            // automaticAddGroup
            // 
            resources.ApplyResources(this.automaticAddGroup, "automaticAddGroup");
            this.automaticAddGroup.Controls.Add(this.discoveredStorageArraysLabel);
            this.automaticAddGroup.Controls.Add(this.automaticAddButton);
            this.automaticAddGroup.Controls.Add(this.autoDiscoveredStorageArrays);
            this.automaticAddGroup.Controls.Add(this.autoDiscoverBtn);
            this.automaticAddGroup.Name = "automaticAddGroup";
            this.automaticAddGroup.TabStop = false;
            // 
            // discoveredStorageArraysLabel
            // 
            resources.ApplyResources(this.discoveredStorageArraysLabel, "discoveredStorageArraysLabel");
            this.discoveredStorageArraysLabel.Name = "discoveredStorageArraysLabel";
            // 
            // automaticAddButton
            // 
            resources.ApplyResources(this.automaticAddButton, "automaticAddButton");
            this.automaticAddButton.Name = "automaticAddButton";
            this.automaticAddButton.UseVisualStyleBackColor = true;
            this.automaticAddButton.Click += new System.EventHandler(this.automaticAddButton_Click);
            // 
            // autoDiscoveredStorageArrays
            // 
            this.autoDiscoveredStorageArrays.CheckOnClick = true;
            this.autoDiscoveredStorageArrays.FormattingEnabled = true;
            resources.ApplyResources(this.autoDiscoveredStorageArrays, "autoDiscoveredStorageArrays");
            this.autoDiscoveredStorageArrays.Name = "autoDiscoveredStorageArrays";
            // 
            // autoDiscoverBtn
            // 
            resources.ApplyResources(this.autoDiscoverBtn, "autoDiscoverBtn");
            this.autoDiscoverBtn.Name = "autoDiscoverBtn";
            this.autoDiscoverBtn.UseVisualStyleBackColor = true;
            this.autoDiscoverBtn.Click += new System.EventHandler(this.autoDiscoverBtn_Click);
            // 
            // selectedStorageArraysGroup
            // 
            resources.ApplyResources(this.selectedStorageArraysGroup, "selectedStorageArraysGroup");
            this.selectedStorageArraysGroup.Controls.Add(this.rmveSlctdButton);
            this.selectedStorageArraysGroup.Controls.Add(this.selectedStorageArrays);
            this.selectedStorageArraysGroup.Name = "selectedStorageArraysGroup";
            this.selectedStorageArraysGroup.TabStop = false;
            // 
            // rmveSlctdButton
            // 
            resources.ApplyResources(this.rmveSlctdButton, "rmveSlctdButton");
            this.rmveSlctdButton.Name = "rmveSlctdButton";
            this.rmveSlctdButton.UseVisualStyleBackColor = true;
            this.rmveSlctdButton.Click += new System.EventHandler(this.rmveSlctdButton_Click);
            // 
            // selectedStorageArrays
            // 
            this.selectedStorageArrays.FormattingEnabled = true;
            resources.ApplyResources(this.selectedStorageArrays, "selectedStorageArrays");
            this.selectedStorageArrays.Name = "selectedStorageArrays";
            this.selectedStorageArrays.SelectedIndexChanged += new System.EventHandler(this.selectedStorageArrays_SelectedIndexChanged);
            // 
            // brandingPanel
            // 
            resources.ApplyResources(this.brandingPanel, "brandingPanel");
            this.brandingPanel.Controls.Add(this.BrandingLabel);
            this.brandingPanel.Name = "brandingPanel";
            // 
            // BrandingLabel
            // 
            this.BrandingLabel.BackColor = global::ArrayDiscoveryGUI.Properties.Settings.Default.BrandingBarBackColor;
            this.BrandingLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BrandingLabel.Font = global::ArrayDiscoveryGUI.Properties.Settings.Default.BrandingBarFont;
            this.BrandingLabel.ForeColor = global::ArrayDiscoveryGUI.Properties.Settings.Default.BrandingBarColor;
            this.BrandingLabel.Image = global::ArrayDiscoveryGUI.Properties.Resources.sa_header;
            resources.ApplyResources(this.BrandingLabel, "BrandingLabel");
            this.BrandingLabel.Name = "BrandingLabel";
            // 
            // dialogOKBtn
            // 
            resources.ApplyResources(this.dialogOKBtn, "dialogOKBtn");
            this.dialogOKBtn.Name = "dialogOKBtn";
            this.dialogOKBtn.UseVisualStyleBackColor = true;
            this.dialogOKBtn.Click += new System.EventHandler(this.dialogOKBtn_Click);
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.Controls.Add(this.selectedStorageArraysGroup);
            this.mainContentPanel.Controls.Add(this.automaticAddGroup);
            this.mainContentPanel.Controls.Add(this.manualAddGroup);
            resources.ApplyResources(this.mainContentPanel, "mainContentPanel");
            this.mainContentPanel.Name = "mainContentPanel";
            // 
            // dialogCompletePanel
            // 
            this.dialogCompletePanel.Controls.Add(this.dialogOKBtn);
            resources.ApplyResources(this.dialogCompletePanel, "dialogCompletePanel");
            this.dialogCompletePanel.Name = "dialogCompletePanel";
            // 
            // dialogInfoLabel
            // 
            resources.ApplyResources(this.dialogInfoLabel, "dialogInfoLabel");
            this.dialogInfoLabel.Name = "dialogInfoLabel";
            // 
            // addStorageArraysForm
            // 
            this.AcceptButton = this.dialogOKBtn;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dialogInfoLabel);
            this.Controls.Add(this.dialogCompletePanel);
            this.Controls.Add(this.mainContentPanel);
            this.Controls.Add(this.brandingPanel);
            this.Name = "addStorageArraysForm";
            this.Shown += new System.EventHandler(this.addStorageArraysForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.addStorageArraysForm_FormClosing);
            this.manualAddGroup.ResumeLayout(false);
            this.manualAddGroup.PerformLayout();
            this.automaticAddGroup.ResumeLayout(false);
            this.automaticAddGroup.PerformLayout();
            this.selectedStorageArraysGroup.ResumeLayout(false);
            this.brandingPanel.ResumeLayout(false);
            this.mainContentPanel.ResumeLayout(false);
            this.dialogCompletePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TextBox UserInputForIP1;
        private System.Windows.Forms.Button manualAddBtn;
        private System.Windows.Forms.GroupBox manualAddGroup;
        private System.Windows.Forms.GroupBox automaticAddGroup;
        private System.Windows.Forms.Button autoDiscoverBtn;
        private System.Windows.Forms.GroupBox selectedStorageArraysGroup;
        private System.Windows.Forms.TextBox UserInputForIP2;
        private System.Windows.Forms.Label ipCtrl1Label;
        private System.Windows.Forms.Label ipCtrl2Label;
        private System.Windows.Forms.Button automaticAddButton;
        private System.Windows.Forms.CheckedListBox autoDiscoveredStorageArrays;
        private System.Windows.Forms.Panel brandingPanel;
        private System.Windows.Forms.Label discoveredStorageArraysLabel;
        private System.Windows.Forms.Button dialogOKBtn;
        private System.Windows.Forms.Panel mainContentPanel;
        private System.Windows.Forms.ListBox selectedStorageArrays;
        private System.Windows.Forms.Panel dialogCompletePanel;
        private System.Windows.Forms.Label dialogInfoLabel;
        private System.Windows.Forms.Button rmveSlctdButton;
        private System.Windows.Forms.Label BrandingLabel;
    }
}
