/*
 * Builds a fixed, centred dialog that sizes itself to a top-down column holding the application
 * title, the version of the running assembly and an OK button.
 */
using System.Reflection;
using System.Windows.Forms;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls
{
    /// <summary>
    /// Version information of the Storage Explorer.
    /// </summary>
    public class AboutDialog : Form
    {
        public AboutDialog()
        {
            Text = Strings.HELPDLG_ABOUT;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            // AutoSize with GrowAndShrink fits the form to the auto-sized panel, so no fixed size
            // is set and longer label text widens the dialog.
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Font = ExplorerTree.GLOBAL_FONT;

            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label { AutoSize = true, Text = Strings.APPLICATION_TITLE });
            // The version is read at run time from the assembly that holds this code, not from a
            // string resource.
            layout.Controls.Add(new Label { AutoSize = true, Text = Strings.HLPDLG_VERSION + " " + Assembly.GetExecutingAssembly().GetName().Version });
            // DialogResult OK lets a click close the dialog when it is shown with ShowDialog;
            // AcceptButton lets Enter do the same.
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            layout.Controls.Add(ok);
            Controls.Add(layout);
            AcceptButton = ok;
        }
    }
}
