// Example host of InstanceManagerParentDialog (010), which no program of the project opens: a form holding
// the add-instance panel, and a button that asks to confirm the removal of the local instances.
namespace InstanceManagerExample
{
    using System;
    using System.Windows.Forms;
    using InstanceManagerParentDialog;
    using InstanceManagerParentDialog.dialogs;
    using StorageExplorerServer.InstanceManager;

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            var form = new Form { Text = "Instance Manager" };
            var addServerPanel = new AddServerPanel();
            var removeButton = new Button { Text = "Remove instances...", AutoSize = true };
            removeButton.Click += delegate
            {
                bool confirmed = ConfirmRemoveInstancesDialog.confirmWithUser(HostDBQuery.Instance.LocalInstances);
                removeButton.Text = "Remove instances... (answer: " + (confirmed ? "OK" : "Cancel") + ")";
                Console.WriteLine("Removal confirmed: {0}", confirmed);
            };
            form.Controls.Add(addServerPanel);
            form.Controls.Add(removeButton);
            // The panel scales itself to the screen's font when it is laid out; the form takes its size.
            form.Load += delegate
            {
                removeButton.Location = new System.Drawing.Point(12, addServerPanel.Bottom + 6);
                form.ClientSize = new System.Drawing.Size(addServerPanel.Width, removeButton.Bottom + 12);
            };
            Application.Run(form);
        }
    }
}
