/*
 * Lets code on any thread run an action on a control's UI thread, calling the action directly when
 * already on that thread.
 */
using System.Windows.Forms;

namespace QualaTor.Utilities
{
    public static class UIUtility
    {
        /// <summary>Runs the action on the control's UI thread.</summary>
        public static void InvokeIfRequired(Control control, MethodInvoker action)
        {
            if (control.InvokeRequired)
            {
                // Invoke blocks until the UI thread has run the action.
                control.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
