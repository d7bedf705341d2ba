using System.Windows.Forms;
using TermsResources = Storage.Terms.Properties.Resources;

namespace StorageExplorer.Common
{
    /// <summary>
    /// Shows an exception to the user: its messages, inner ones included.
    /// </summary>
    public static class ExceptionDisplay
    {
        public static void HandleException(System.Exception exception)
        {
            MessageBox.Show(Utility.GeneralUtilities.GetExceptionText(exception), TermsResources.LOG_EVENT_CLIENT_LOG_NAME,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
