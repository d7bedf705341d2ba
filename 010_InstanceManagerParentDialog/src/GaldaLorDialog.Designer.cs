namespace InstanceManagerParentDialog
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// GaldaLor Dialog Window
    /// Includes GaldaLor Logo, Header Font Format
    /// </summary>
    public partial class GaldaLorDialog : Form
    {
        private System.ComponentModel.IContainer components;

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
        /// This method is required for Windows Form Designer support, 
        /// Don't change the contents.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GaldaLorDialog));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.leftHeaderImagePanel = new System.Windows.Forms.Label();
            this.rightHeaderImagePanel = new System.Windows.Forms.Label();
            this.mainContentPanel = new System.Windows.Forms.Panel();
            this.headerPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.leftHeaderImagePanel);
            this.headerPanel.Controls.Add(this.rightHeaderImagePanel);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Margin = new System.Windows.Forms.Padding(0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(361, 40);
            this.headerPanel.TabIndex = 0;
            // 
            // leftHeaderImagePanel
            // 
            this.leftHeaderImagePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.leftHeaderImagePanel.Image = Properties.Resources.dialog_header_left_rev2;
            this.leftHeaderImagePanel.Location = new System.Drawing.Point(0, 0);
            this.leftHeaderImagePanel.Name = "leftHeaderImagePanel";
            this.leftHeaderImagePanel.Size = new System.Drawing.Size(250, 40);
            this.leftHeaderImagePanel.TabIndex = 1;
            // 
            // rightHeaderImagePanel
            // 
            this.rightHeaderImagePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.rightHeaderImagePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rightHeaderImagePanel.Image = Properties.Resources.galdalorToolBar;
            this.rightHeaderImagePanel.Location = new System.Drawing.Point(230, 0);
            this.rightHeaderImagePanel.Name = "rightHeaderImagePanel";
            this.rightHeaderImagePanel.Size = new System.Drawing.Size(131, 40);
            this.rightHeaderImagePanel.TabIndex = 0;
            // 
            // mainContentPanel
            // 
            this.mainContentPanel.AutoSize = true;
            this.mainContentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContentPanel.Location = new System.Drawing.Point(0, 40);
            this.mainContentPanel.Name = "mainContentPanel";
            this.mainContentPanel.Size = new System.Drawing.Size(361, 126);
            this.mainContentPanel.TabIndex = 1;
            //
            // GaldaLorDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(361, 166);
            this.Controls.Add(this.mainContentPanel);
            this.Controls.Add(this.headerPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "GaldaLorDialog";
            this.Text = "GaldaLorDialog";
            this.Load += new System.EventHandler(this.GaldaLorDialog_Load);
            this.headerPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel headerPanel;
        private Label rightHeaderImagePanel;
        private Label leftHeaderImagePanel;
        private Panel mainContentPanel;
    }
}
