using System;
using System.Windows.Forms;

namespace QualaTor.Dialog
{
    /// <summary>
    /// The dialog frame with OK and Cancel buttons under the dialog content panel. The buttons call
    /// OnOK and OnCancel, which close the dialog unless a derived dialog does otherwise.
    /// </summary>
    public class GaldaLorOkCancelDialog : GaldaLorDialog
    {
        protected Panel dialogContentPanel;
        protected FlowLayoutPanel buttonPanel;
        protected Button okButton;
        protected Button cancelButton;

        public GaldaLorOkCancelDialog()
        {
            dialogContentPanel = new Panel();
            buttonPanel = new FlowLayoutPanel();
            okButton = new Button();
            cancelButton = new Button();
            mainContentPanel.SuspendLayout();
            SuspendLayout();
            dialogContentPanel.Dock = DockStyle.Fill;
            dialogContentPanel.Name = "dialogContentPanel";
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.AutoSize = true;
            buttonPanel.Name = "buttonPanel";
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.Click += delegate { OnCancel(); };
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Click += delegate { OnOK(); };
            buttonPanel.Controls.Add(cancelButton);
            buttonPanel.Controls.Add(okButton);
            mainContentPanel.Controls.Add(dialogContentPanel);
            mainContentPanel.Controls.Add(buttonPanel);
            AcceptButton = okButton;
            mainContentPanel.ResumeLayout(false);
            ResumeLayout(false);
        }

        protected virtual void OnOK()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        protected virtual void OnCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
