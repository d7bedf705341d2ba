using System;
using System.Windows.Forms;

namespace QualaTor.Dialog
{
    /// <summary>Message boxes for errors.</summary>
    public static class DialogBox
    {
        /// <summary>Shows the message with the exception's message under it.</summary>
        public static void ShowException(string title, string message, Exception ex)
        {
            MessageBox.Show(message + "\n\n" + ex.Message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
