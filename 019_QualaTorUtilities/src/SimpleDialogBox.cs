using System.Windows.Forms;

namespace QualaTor.Utilities
{
    /// <summary>Short message boxes.</summary>
    public static class SimpleDialogBox
    {
        public static DialogResult ShowOKCancel(string text, string caption, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, MessageBoxButtons.OKCancel, icon);
        }
    }
}
