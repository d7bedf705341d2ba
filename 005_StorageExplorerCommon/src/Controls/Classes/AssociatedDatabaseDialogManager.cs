/*
 * Wraps a WWN, a user id and a description into one DatabaseAssociation window. The window is
 * built the first time it is needed and reused for every later Show. Dispose releases it only if
 * it was ever created.
 */
using StorageTypeLibrary.Units;
using System;
using System.Windows.Forms;

namespace StorageExplorer.Common.Controls.Classes
{
    public class AssociatedDatabaseDialogManager : IDisposable
    {
        private DatabaseAssociation _DatabaseAssociationDialog;

        public AssociatedDatabaseDialogManager(WWN wwn, string userId, string description)
        {
            WWN = wwn;
            UserID = userId;
            Description = description;
        }

        public DatabaseAssociation DatabaseAssociationDialog
        {
            get
            {
                // The window is built lazily, so the WWN is turned into text only on first access;
                // later reads return the same instance.
                return _DatabaseAssociationDialog
                       ?? (_DatabaseAssociationDialog = new DatabaseAssociation(WWN.ToString(), UserID, Description));
            }
        }

        private string Description { get; set; }
        private string UserID { get; set; }
        private WWN WWN { get; set; }

        public void Dispose()
        {
            if (_DatabaseAssociationDialog != null)
            {
                _DatabaseAssociationDialog.Dispose();
            }
        }

        public void Show()
        {
            // Data is refreshed before each show, so reopening the reused window shows current
            // values.
            DatabaseAssociationDialog.UpdateData();
            DatabaseAssociationDialog.Show();
            DatabaseAssociationDialog.BringToFront();
        }
    }
}
