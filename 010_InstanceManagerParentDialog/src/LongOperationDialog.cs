/*
 * A fixed-size modal wait window: a two-line label above an animated progress bar, with its
 * caption and text set through Title and ActionLabel. It offers the user no way to close it, so
 * the code that shows it must also close or hide it.
 */
namespace GaldaLorDialog
{
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Modal wait dialog shown while a background operation runs; the operation's completion
    /// closes it. It is kept and shown again for later operations.
    /// </summary>
    public class LongOperationDialog : Form
    {
        private Label actionLabel;
        private ProgressBar progressBar;

        public LongOperationDialog(Form owner)
        {
            this.actionLabel = new Label();
            this.progressBar = new ProgressBar();
            this.SuspendLayout();

            this.actionLabel.AutoSize = false;
            this.actionLabel.Location = new Point(12, 12);
            this.actionLabel.Size = new Size(320, 32);

            this.progressBar.Location = new Point(12, 50);
            this.progressBar.Size = new Size(320, 20);
            // Marquee style animates without a Value, so the bar needs no progress updates.
            this.progressBar.Style = ProgressBarStyle.Marquee;

            this.ClientSize = new Size(344, 84);
            this.Controls.Add(this.actionLabel);
            this.Controls.Add(this.progressBar);
            // Without a control box the title bar has no close button.
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ShowInTaskbar = false;
            // Centring on the parent needs an owner; with a null owner the dialog centres on the
            // screen instead.
            this.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            this.Owner = owner;
            this.ResumeLayout(false);
        }

        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string ActionLabel
        {
            get { return this.actionLabel.Text; }
            set { this.actionLabel.Text = value; }
        }
    }
}
