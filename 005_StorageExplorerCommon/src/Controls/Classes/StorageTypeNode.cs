using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Controls.Reports;
using StorageTypeLibrary.Units;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    /// <summary>
    /// A node of an object of a storage array (array, volume group, volume, drive, tray): its
    /// properties are read from the array, and its status from the database's open alerts.
    /// </summary>
    public abstract partial class StorageTypeNode : AbstractTreeNode
    {
        private AssociatedDatabaseDialogManager _AssociatedDatabases;

        protected StorageTypeNode(AbstractTreeNode parentNode, string arrayWWN, WWN wwn)
            : base(parentNode)
        {
            ArrayWWN = arrayWWN;
            WWN = wwn;
        }

        /// <summary>WWN of the array the object belongs to, as the database holds it.</summary>
        internal string ArrayWWN { get; private set; }

        /// <summary>The object's own WWN; null for objects without one (trays).</summary>
        internal WWN WWN { get; private set; }

        /// <summary>The kind of array object, as the alert configuration names it.</summary>
        protected abstract OptimalArrayObject OptimalArrayObject { get; }

        /// <summary>
        /// NONOPTIMAL when an open alert names this object or a child is not optimal.
        /// </summary>
        protected override ObjectStatus GetAggregatedObjectStatus()
        {
            if (WWN != null && Alerts.GetObjectStatus(WWN) == ObjectStatus.NONOPTIMAL)
            {
                return ObjectStatus.NONOPTIMAL;
            }
            return base.GetAggregatedObjectStatus();
        }

        /// <summary>
        /// The performance chart window of the object; the nodes with charts give it
        /// (ArrayNode, VolumeGroupNode and VolumeNode in their *.Performance.cs files).
        /// </summary>
        internal virtual PrimaryPerformanceForm GetPerformanceForm(ServerConnection connection, string nodeLabel)
        {
            throw new System.NotSupportedException(TypeTerminology);
        }

        /// <summary>
        /// The databases with files on this object (for the nodes with the Associated Databases item).
        /// </summary>
        public void ShowAssociatedDatabases()
        {
            if (_AssociatedDatabases == null)
            {
                _AssociatedDatabases = new AssociatedDatabaseDialogManager(WWN, UserIdentification, TypeTerminology);
            }
            _AssociatedDatabases.Show();
        }

        /// <summary>The accessor to this node's array.</summary>
        protected StorageArrayDataAccessor ArrayDataAccessor
        {
            get { return StorageArrayDataAccessor.GetStorageArrayDataAccessor(new WWN(ArrayWWN)); }
        }
    }
}
