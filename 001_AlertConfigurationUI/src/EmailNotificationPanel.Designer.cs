namespace AlertConfigurationUI
{
    partial class EmailNotificationPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmailNotificationPanel));
            this.mainPanel = new System.Windows.Forms.TableLayoutPanel();
            this.emailAddressPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.emailAddrLabel = new System.Windows.Forms.Label();
            this.emailAddrTextBox = new System.Windows.Forms.TextBox();
            this.testEmailButton = new System.Windows.Forms.Button();
            this.notfcicationPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.timeBetweenNotfctnsLabel = new System.Windows.Forms.Label();
            this.notifctnMinutesUpDown = new System.Windows.Forms.NumericUpDown();
            this.notifctnMinuteLabel = new System.Windows.Forms.Label();
            this.mainPanel.SuspendLayout();
            this.emailAddressPanel.SuspendLayout();
            this.notfcicationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notifctnMinutesUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.emailAddressPanel, 0, 0);
            this.mainPanel.Controls.Add(this.notfcicationPanel, 0, 1);
            this.mainPanel.Name = "mainPanel";
            // 
            // emailAddressPanel
            // 
            this.emailAddressPanel.Controls.Add(this.emailAddrLabel);
            this.emailAddressPanel.Controls.Add(this.emailAddrTextBox);
            this.emailAddressPanel.Controls.Add(this.testEmailButton);
            resources.ApplyResources(this.emailAddressPanel, "emailAddressPanel");
            this.emailAddressPanel.Name = "emailAddressPanel";
            // 
            // emailAddrLabel
            // 
            resources.ApplyResources(this.emailAddrLabel, "emailAddrLabel");
            this.emailAddrLabel.Name = "emailAddrLabel";
            // 
            // emailAddrTextBox
            // 
            resources.ApplyResources(this.emailAddrTextBox, "emailAddrTextBox");
            this.emailAddrTextBox.Name = "emailAddrTextBox";
            this.emailAddrTextBox.TextChanged += new System.EventHandler(this.emailAddrTextBox_TextChanged);
            // 
            // testEmailButton
            // 
            resources.ApplyResources(this.testEmailButton, "testEmailButton");
            this.testEmailButton.Name = "testEmailButton";
            this.testEmailButton.UseVisualStyleBackColor = true;
            this.testEmailButton.Click += new System.EventHandler(this.testEmailButton_Click);
            // 
            // notfcicationPanel
            // 
            this.notfcicationPanel.Controls.Add(this.timeBetweenNotfctnsLabel);
            this.notfcicationPanel.Controls.Add(this.notifctnMinutesUpDown);
            this.notfcicationPanel.Controls.Add(this.notifctnMinuteLabel);
            resources.ApplyResources(this.notfcicationPanel, "notfcicationPanel");
            this.notfcicationPanel.Name = "notfcicationPanel";
            // 
            // timeBetweenNotfctnsLabel
            // 
            resources.ApplyResources(this.timeBetweenNotfctnsLabel, "timeBetweenNotfctnsLabel");
            this.timeBetweenNotfctnsLabel.Name = "timeBetweenNotfctnsLabel";
            // 
            // notifctnMinutesUpDown
            // 
            resources.ApplyResources(this.notifctnMinutesUpDown, "notifctnMinutesUpDown");
            this.notifctnMinutesUpDown.Name = "notifctnMinutesUpDown";
            this.notifctnMinutesUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.notifctnMinutesUpDown.ValueChanged += new System.EventHandler(this.notifctnMinutesUpDown_ValueChanged);
            // 
            // notifctnMinuteLabel
            // 
            resources.ApplyResources(this.notifctnMinuteLabel, "notifctnMinuteLabel");
            this.notifctnMinuteLabel.Name = "notifctnMinuteLabel";
            // 
            // EmailNotificationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainPanel);
            this.Name = "EmailNotificationPanel";
            this.mainPanel.ResumeLayout(false);
            this.emailAddressPanel.ResumeLayout(false);
            this.emailAddressPanel.PerformLayout();
            this.notfcicationPanel.ResumeLayout(false);
            this.notfcicationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.notifctnMinutesUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel mainPanel;
        private System.Windows.Forms.FlowLayoutPanel notfcicationPanel;
        private System.Windows.Forms.Label timeBetweenNotfctnsLabel;
        private System.Windows.Forms.NumericUpDown notifctnMinutesUpDown;
        private System.Windows.Forms.Label notifctnMinuteLabel;
        private System.Windows.Forms.FlowLayoutPanel emailAddressPanel;
        private System.Windows.Forms.Label emailAddrLabel;
        private System.Windows.Forms.TextBox emailAddrTextBox;
        private System.Windows.Forms.Button testEmailButton;
    }
}
