namespace StorageExplorer.Common.Controls.Reports
{
    partial class ExportDataMeter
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExportDataMeter));
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this._ExportProgressBox = new System.Windows.Forms.GroupBox();
            this._TotalRowsLabel = new System.Windows.Forms.Label();
            this._CancelButton = new System.Windows.Forms.Button();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this._ExportProgressBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(6, 56);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(392, 23);
            this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0;
            // 
            // _ExportProgressBox
            // 
            this._ExportProgressBox.Controls.Add(this._TotalRowsLabel);
            this._ExportProgressBox.Controls.Add(this.progressBar1);
            this._ExportProgressBox.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._ExportProgressBox.Location = new System.Drawing.Point(13, 13);
            this._ExportProgressBox.Name = "_ExportProgressBox";
            this._ExportProgressBox.Size = new System.Drawing.Size(404, 85);
            this._ExportProgressBox.TabIndex = 1;
            this._ExportProgressBox.TabStop = false;
            this._ExportProgressBox.Text = "Export Progress";
            // 
            // _TotalRowsLabel
            // 
            this._TotalRowsLabel.AutoSize = true;
            this._TotalRowsLabel.Location = new System.Drawing.Point(6, 27);
            this._TotalRowsLabel.Name = "_TotalRowsLabel";
            this._TotalRowsLabel.Size = new System.Drawing.Size(78, 13);
            this._TotalRowsLabel.TabIndex = 2;
            this._TotalRowsLabel.Text = "Total rows: {0}";
            // 
            // _CancelButton
            // 
            this._CancelButton.Location = new System.Drawing.Point(319, 104);
            this._CancelButton.Name = "_CancelButton";
            this._CancelButton.Size = new System.Drawing.Size(92, 23);
            this._CancelButton.TabIndex = 2;
            this._CancelButton.Text = "Cancel Export";
            this._CancelButton.UseVisualStyleBackColor = true;
            this._CancelButton.Click += new System.EventHandler(this.CancelButtonClick);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // ExportDataMeter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 145);
            this.ControlBox = false;
            this.Controls.Add(this._CancelButton);
            this.Controls.Add(this._ExportProgressBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExportDataMeter";
            this.Text = "{0} - Export Performance Data";
            this.Load += new System.EventHandler(this.ExportDataMeter_Load);
            this._ExportProgressBox.ResumeLayout(false);
            this._ExportProgressBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.GroupBox _ExportProgressBox;
        private System.Windows.Forms.Button _CancelButton;
        internal System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.Label _TotalRowsLabel;
    }
}
