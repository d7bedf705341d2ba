/*
 * Hosts a private ExplorerTree in a user control without docking, so the tree keeps its own 965 by
 * 531 size inside the control's 954 by 486 bounds; unlike AddinControl, no caller can reach the
 * tree from outside the control.
 */
using System;
using StorageExplorer.Common.Controls;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace StorageExplorer
{
    [Guid("0B465D24-A7E4-43ae-9A4A-CF34ACEBBF9E")]
    public class DetailsAddinControl : UserControl
    {
        private System.ComponentModel.IContainer components;
        private ExplorerTree explorerTree1;

        public DetailsAddinControl()
        {
            InitializeComponent();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.explorerTree1 = new StorageExplorer.Common.Controls.ExplorerTree();
            this.SuspendLayout();
            // 
            // explorerTree1
            // 
            this.explorerTree1.Location = new System.Drawing.Point(0, 0);
            this.explorerTree1.Name = "explorerTree1";
            this.explorerTree1.Size = new System.Drawing.Size(965, 531);
            this.explorerTree1.TabIndex = 0;
            // 
            // DetailsAddinControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.explorerTree1);
            this.Name = "DetailsAddinControl";
            this.Size = new System.Drawing.Size(954, 486);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
