using System.Windows.Forms;

namespace QualaTor.Dialog
{
    /// <summary>
    /// Dialog frame: a white header band over the main content panel that derived dialogs fill.
    /// </summary>
    public class GaldaLorDialog : Form
    {
        protected Panel headerPanel;
        protected Panel mainContentPanel;

        public GaldaLorDialog()
        {
            headerPanel = new Panel();
            mainContentPanel = new Panel();
            SuspendLayout();
            headerPanel.BackColor = System.Drawing.Color.White;
            headerPanel.Dock = DockStyle.Top;
            headerPanel.Height = 40;
            headerPanel.Name = "headerPanel";
            mainContentPanel.Dock = DockStyle.Fill;
            mainContentPanel.Name = "mainContentPanel";
            Controls.Add(mainContentPanel);
            Controls.Add(headerPanel);
            AutoScaleMode = AutoScaleMode.Font;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
