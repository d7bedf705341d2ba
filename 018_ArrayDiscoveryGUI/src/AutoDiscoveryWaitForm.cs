/*
 * A small fixed dialog with a message line above a marquee progress bar, shown while work runs
 * elsewhere. Before showing it, the caller picks one of the three set methods, and each fills in
 * the title and message through set. With the control box turned off, the form has no title-bar
 * button for closing it.
 */
namespace ArrayDiscoveryGUI
{
    using System.Drawing;
    using System.Windows.Forms;
    using ArrayDiscoveryGUI.Properties;

    /// <summary>
    /// Modal form shown while arrays are loaded, discovered or verified on a worker thread; the
    /// worker's completion closes it.
    /// </summary>
    public class AutoDiscoveryWaitForm : Form
    {
        private readonly Label messageLabel = new Label();

        public AutoDiscoveryWaitForm()
        {
            this.ClientSize = new Size(360, 90);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.messageLabel.SetBounds(12, 12, 336, 36);
            ProgressBar progressBar = new ProgressBar();
            progressBar.SetBounds(12, 56, 336, 20);
            // The marquee style animates without a value, and this form never sets one.
            progressBar.Style = ProgressBarStyle.Marquee;
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(progressBar);
        }

        public void setForPersistenceDiscovery()
        {
            // This mode takes its title from the branding-bar text in settings and its message
            // from a literal. The other two modes take both strings from resources.
            this.set(Settings.Default.BrandingBarText, "Loading the saved storage subsystems. Please wait.");
        }

        public void setForAutomaticDiscovery()
        {
            this.set(Resources.TITLE_AUTOADD_PROGRESS, Resources.MSG_AUTOADD_PROGRESS);
        }

        public void setForManualDiscovery()
        {
            this.set(Resources.TITLE_MANUALADD_PROGRESS, Resources.MSG_MANUALADD_PROGRESS);
        }

        private void set(string title, string message)
        {
            this.Text = title;
            this.messageLabel.Text = message;
        }
    }
}
