namespace StorageExplorer.Common.Controls
{
    partial class ExplorerTree
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The tree view.
        /// </summary>
        private System.Windows.Forms.TreeView explorerTreeView;
        private System.Windows.Forms.ToolStripButton refreshToolStripButton;
        private System.Windows.Forms.ToolStripMenuItem volumeReportsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volumePropertiesMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scoreCard;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem volumeGroupPropertiesMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem arrayReportsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cachePerformanceReport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem arrayPropertiesMenuItem;
        private System.Windows.Forms.ToolStripButton refreshButton;
        public System.Windows.Forms.ToolStrip explorerToolStrip;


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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExplorerTree));
            this.propertiesContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.propertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.arrayReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cachePerformanceReport = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.arrayPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeGroupMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeGroupPerformanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.vgAssociatedDatabasesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.volumeGroupPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumeMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.volumeReportsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scoreCard = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.volAssociatedDatabaseMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.volumePropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.explorerTreeView = new System.Windows.Forms.TreeView();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.explorerToolStrip = new System.Windows.Forms.ToolStrip();
            this.helpAboutButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.expandAllButton = new System.Windows.Forms.ToolStripButton();
            this.collapseAllButton = new System.Windows.Forms.ToolStripButton();
            this.refreshToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.trayMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.trayPropertiesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.driveMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.arrayMenuStrip.SuspendLayout();
            this.volumeGroupMenuStrip.SuspendLayout();
            this.volumeMenuStrip.SuspendLayout();
            this.explorerToolStrip.SuspendLayout();
            this.trayMenuStrip.SuspendLayout();
            this.driveMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // propertiesContextMenuStrip
            // 
            this.propertiesContextMenuStrip.Name = "propertiesContextMenuStrip";
            this.propertiesContextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // propertiesMenuItem
            // 
            this.propertiesMenuItem.Name = "propertiesMenuItem";
            this.propertiesMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // arrayMenuStrip
            // 
            this.arrayMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arrayReportsMenuItem,
            this.toolStripSeparator3,
            this.arrayPropertiesMenuItem});
            this.arrayMenuStrip.Name = "arrayMenuStrip";
            this.arrayMenuStrip.Size = new System.Drawing.Size(128, 54);
            // 
            // arrayReportsMenuItem
            // 
            this.arrayReportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cachePerformanceReport});
            this.arrayReportsMenuItem.Name = "arrayReportsMenuItem";
            this.arrayReportsMenuItem.Size = new System.Drawing.Size(127, 22);
            this.arrayReportsMenuItem.Text = "&Reports";
            // 
            // cachePerformanceReport
            // 
            this.cachePerformanceReport.Name = "cachePerformanceReport";
            this.cachePerformanceReport.Size = new System.Drawing.Size(159, 22);
            this.cachePerformanceReport.Text = "{0} Performance";
            this.cachePerformanceReport.Click += new System.EventHandler(this.ArrayPerformanceReportClick);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(124, 6);
            // 
            // arrayPropertiesMenuItem
            // 
            this.arrayPropertiesMenuItem.Name = "arrayPropertiesMenuItem";
            this.arrayPropertiesMenuItem.Size = new System.Drawing.Size(127, 22);
            this.arrayPropertiesMenuItem.Text = "&Properties";
            this.arrayPropertiesMenuItem.Click += new System.EventHandler(this.arrayPropertiesMenuItem_Click);
            // 
            // setPasswordToolStripMenuItem
            // 
            this.setPasswordToolStripMenuItem.Name = "setPasswordToolStripMenuItem";
            this.setPasswordToolStripMenuItem.Size = new System.Drawing.Size(32, 19);
            // 
            // volumeGroupMenuStrip
            // 
            this.volumeGroupMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reportsMenuItem,
            this.toolStripSeparator1,
            this.volumeGroupPropertiesMenuItem});
            this.volumeGroupMenuStrip.Name = "volumeGroupMenuStrip";
            this.volumeGroupMenuStrip.Size = new System.Drawing.Size(128, 54);
            // 
            // reportsMenuItem
            // 
            this.reportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.volumeGroupPerformanceToolStripMenuItem,
            this.toolStripSeparator7,
            this.vgAssociatedDatabasesMenuItem});
            this.reportsMenuItem.Name = "reportsMenuItem";
            this.reportsMenuItem.Size = new System.Drawing.Size(127, 22);
            this.reportsMenuItem.Text = "&Reports";
            // 
            // volumeGroupPerformanceToolStripMenuItem
            // 
            this.volumeGroupPerformanceToolStripMenuItem.Name = "volumeGroupPerformanceToolStripMenuItem";
            this.volumeGroupPerformanceToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
            this.volumeGroupPerformanceToolStripMenuItem.Text = "{0} Performance";
            this.volumeGroupPerformanceToolStripMenuItem.Click += new System.EventHandler(this.volumeGroupPerformanceToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(184, 6);
            // 
            // vgAssociatedDatabasesMenuItem
            // 
            this.vgAssociatedDatabasesMenuItem.Name = "vgAssociatedDatabasesMenuItem";
            this.vgAssociatedDatabasesMenuItem.Size = new System.Drawing.Size(187, 22);
            this.vgAssociatedDatabasesMenuItem.Text = "&Associated Databases";
            this.vgAssociatedDatabasesMenuItem.Click += new System.EventHandler(this.assocDatabasesMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(124, 6);
            // 
            // volumeGroupPropertiesMenuItem
            // 
            this.volumeGroupPropertiesMenuItem.Name = "volumeGroupPropertiesMenuItem";
            this.volumeGroupPropertiesMenuItem.Size = new System.Drawing.Size(127, 22);
            this.volumeGroupPropertiesMenuItem.Text = "&Properties";
            this.volumeGroupPropertiesMenuItem.Click += new System.EventHandler(this.volumeGroupPropertiesMenuItem_Click);
            // 
            // volumeMenuStrip
            // 
            this.volumeMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.volumeReportsMenuItem,
            this.toolStripSeparator2,
            this.volumePropertiesMenuItem});
            this.volumeMenuStrip.Name = "volumeMenuStrip";
            this.volumeMenuStrip.Size = new System.Drawing.Size(153, 76);
            // 
            // volumeReportsMenuItem
            // 
            this.volumeReportsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scoreCard,
            this.toolStripSeparator6,
            this.volAssociatedDatabaseMenuItem});
            this.volumeReportsMenuItem.Name = "volumeReportsMenuItem";
            this.volumeReportsMenuItem.Size = new System.Drawing.Size(152, 22);
            this.volumeReportsMenuItem.Text = "&Reports";
            // 
            // scoreCard
            // 
            this.scoreCard.Name = "scoreCard";
            this.scoreCard.Size = new System.Drawing.Size(187, 22);
            this.scoreCard.Text = "{0} Performance";
            this.scoreCard.Click += new System.EventHandler(this.volumePerf_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(184, 6);
            // 
            // volAssociatedDatabaseMenuItem
            // 
            this.volAssociatedDatabaseMenuItem.Name = "volAssociatedDatabaseMenuItem";
            this.volAssociatedDatabaseMenuItem.Size = new System.Drawing.Size(187, 22);
            this.volAssociatedDatabaseMenuItem.Text = "&Associated Databases";
            this.volAssociatedDatabaseMenuItem.Click += new System.EventHandler(this.assocDatabasesMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(149, 6);
            // 
            // volumePropertiesMenuItem
            // 
            this.volumePropertiesMenuItem.Name = "volumePropertiesMenuItem";
            this.volumePropertiesMenuItem.Size = new System.Drawing.Size(152, 22);
            this.volumePropertiesMenuItem.Text = "&Properties";
            this.volumePropertiesMenuItem.Click += new System.EventHandler(this.volumePropertiesMenuItem_Click);
            // 
            // explorerTreeView
            // 
            this.explorerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerTreeView.ImageIndex = 0;
            this.explorerTreeView.ImageList = this.treeImageList;
            this.explorerTreeView.Location = new System.Drawing.Point(0, 25);
            this.explorerTreeView.Name = "explorerTreeView";
            this.explorerTreeView.SelectedImageIndex = 0;
            this.explorerTreeView.ShowNodeToolTips = true;
            this.explorerTreeView.Size = new System.Drawing.Size(596, 865);
            this.explorerTreeView.TabIndex = 0;
            this.explorerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.explorerTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.explorerTreeView_MouseDown);
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "drives");
            this.treeImageList.Images.SetKeyName(1, "phydisk");
            this.treeImageList.Images.SetKeyName(2, "tray");
            this.treeImageList.Images.SetKeyName(3, "folder");
            this.treeImageList.Images.SetKeyName(4, "serverinstance");
            this.treeImageList.Images.SetKeyName(5, "database");
            this.treeImageList.Images.SetKeyName(6, "mdf");
            this.treeImageList.Images.SetKeyName(7, "ndf");
            this.treeImageList.Images.SetKeyName(8, "ldf");
            this.treeImageList.Images.SetKeyName(9, "drive.ononoptimal");
            this.treeImageList.Images.SetKeyName(10, "thinvol");
            this.treeImageList.Images.SetKeyName(11, "thinvol.ononoptimal");
            this.treeImageList.Images.SetKeyName(12, "diskpool");
            this.treeImageList.Images.SetKeyName(13, "diskpool.ononoptimal");
            this.treeImageList.Images.SetKeyName(14, "volume");
            this.treeImageList.Images.SetKeyName(15, "volume.ononoptimal");
            this.treeImageList.Images.SetKeyName(16, "volgroup");
            this.treeImageList.Images.SetKeyName(17, "volgroup.ononoptimal");
            this.treeImageList.Images.SetKeyName(18, "strgarray");
            this.treeImageList.Images.SetKeyName(19, "strgarray.ononoptimal");
            this.treeImageList.Images.SetKeyName(20, "temp1");
            this.treeImageList.Images.SetKeyName(21, "temp2");
            this.treeImageList.Images.SetKeyName(22, "LUN");
            this.treeImageList.Images.SetKeyName(23, ".nonoptimal");
            this.treeImageList.Images.SetKeyName(24, "drive");
            // 
            // explorerToolStrip
            // 
            this.explorerToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.explorerToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpAboutButton,
            this.refreshButton,
            this.expandAllButton,
            this.collapseAllButton});
            this.explorerToolStrip.Location = new System.Drawing.Point(0, 0);
            this.explorerToolStrip.Name = "explorerToolStrip";
            this.explorerToolStrip.Size = new System.Drawing.Size(596, 25);
            this.explorerToolStrip.TabIndex = 1;
            this.explorerToolStrip.Text = "toolStrip1";
            // 
            // helpAboutButton
            // 
            this.helpAboutButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.helpAboutButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpAboutButton.Image = ((System.Drawing.Image)(resources.GetObject("helpAboutButton.Image")));
            this.helpAboutButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.helpAboutButton.Name = "helpAboutButton";
            this.helpAboutButton.Size = new System.Drawing.Size(23, 22);
            this.helpAboutButton.Text = "Version Information";
            this.helpAboutButton.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.refreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(23, 22);
            this.refreshButton.Text = "Refresh Storage Explorer data";
            this.refreshButton.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // expandAllButton
            // 
            this.expandAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.expandAllButton.Image = global::StorageExplorer.Common.Properties.Resources.expand_all;
            this.expandAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.expandAllButton.Name = "expandAllButton";
            this.expandAllButton.Size = new System.Drawing.Size(23, 22);
            this.expandAllButton.Text = "Expand All";
            this.expandAllButton.Click += new System.EventHandler(this.expandAllButton_Click);
            // 
            // collapseAllButton
            // 
            this.collapseAllButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.collapseAllButton.Image = global::StorageExplorer.Common.Properties.Resources.collapse_all;
            this.collapseAllButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.collapseAllButton.Name = "collapseAllButton";
            this.collapseAllButton.Size = new System.Drawing.Size(23, 22);
            this.collapseAllButton.Text = "Collapse All";
            this.collapseAllButton.Click += new System.EventHandler(this.collapseAllButton_Click);
            // 
            // refreshToolStripButton
            // 
            this.refreshToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.refreshToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshToolStripButton.Name = "refreshToolStripButton";
            this.refreshToolStripButton.Size = new System.Drawing.Size(23, 22);
            this.refreshToolStripButton.Text = "Refresh";
            this.refreshToolStripButton.ToolTipText = "Refresh View";
            // 
            // trayMenuStrip
            // 
            this.trayMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trayPropertiesMenuItem});
            this.trayMenuStrip.Name = "trayMenuStrip";
            this.trayMenuStrip.Size = new System.Drawing.Size(128, 26);
            this.trayMenuStrip.Click += new System.EventHandler(this.trayPropertiesMenuItem_Click);
            // 
            // trayPropertiesMenuItem
            // 
            this.trayPropertiesMenuItem.Name = "trayPropertiesMenuItem";
            this.trayPropertiesMenuItem.Size = new System.Drawing.Size(127, 22);
            this.trayPropertiesMenuItem.Text = "&Properties";
            // 
            // driveMenuStrip
            // 
            this.driveMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem3});
            this.driveMenuStrip.Name = "trayMenuStrip";
            this.driveMenuStrip.Size = new System.Drawing.Size(128, 26);
            this.driveMenuStrip.Click += new System.EventHandler(this.drivePropertiesMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(127, 22);
            this.toolStripMenuItem3.Text = "&Properties";
            // 
            // ExplorerTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.Controls.Add(this.explorerTreeView);
            this.Controls.Add(this.explorerToolStrip);
            this.Name = "ExplorerTree";
            this.Size = new System.Drawing.Size(596, 890);
            this.Load += new System.EventHandler(this.ExplorerTree_Load);
            this.arrayMenuStrip.ResumeLayout(false);
            this.volumeGroupMenuStrip.ResumeLayout(false);
            this.volumeMenuStrip.ResumeLayout(false);
            this.explorerToolStrip.ResumeLayout(false);
            this.explorerToolStrip.PerformLayout();
            this.trayMenuStrip.ResumeLayout(false);
            this.driveMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ContextMenuStrip propertiesContextMenuStrip;
        public System.Windows.Forms.ContextMenuStrip volumeMenuStrip;
        public System.Windows.Forms.ContextMenuStrip volumeGroupMenuStrip;
        public System.Windows.Forms.ContextMenuStrip arrayMenuStrip;
        protected System.Windows.Forms.ToolStripMenuItem propertiesMenuItem;
        protected System.Windows.Forms.ToolStripMenuItem reportsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trayPropertiesMenuItem;
        public System.Windows.Forms.ContextMenuStrip trayMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem volumeGroupPerformanceToolStripMenuItem;
        internal System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.ToolStripMenuItem setPasswordToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem volAssociatedDatabaseMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem vgAssociatedDatabasesMenuItem;
        public System.Windows.Forms.ContextMenuStrip driveMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripButton helpAboutButton;
        private System.Windows.Forms.ToolStripButton expandAllButton;
        private System.Windows.Forms.ToolStripButton collapseAllButton;
    }
}
