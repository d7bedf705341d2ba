/*
 * Adds to the partial SimpleDialogBox a warning box with a single OK button.
 */
using System.Windows.Forms;

namespace QualaTor.Utilities
{
    public static partial class SimpleDialogBox
    {
        public static void NotifyWarning(string text, string caption)
        {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
