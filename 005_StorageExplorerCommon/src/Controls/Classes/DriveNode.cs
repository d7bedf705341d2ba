/*
 * Tree node for one physical drive in a storage array. The drive serial number is both its
 * identifier and the key for fetching drive details from the array data accessor. The slot and
 * drawer numbers shape its label and text. Its tray id produces its only child, a TrayNode. A
 * drawer number of -1 means the drive is not in a drawer.
 */
using Microsoft.SqlServer.Management.Common;
using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using StorageTypeLibrary.Models;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using Storage.Terms.Resources;
using System.Collections.Generic;
using System.Windows.Forms;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    public class DriveNode : StorageTypeNode
    {
        private const string ICON_KEY_BASE = "drive";

        public DriveNode(AbstractTreeNode parentNode, string driveSn, int slotNum, string Wwn, int trayId, int drawerNumber, string arrayWWN)
            : base(parentNode, arrayWWN, new WWN(Wwn))
        {
            Identifier = DriveSN = driveSn;
            SlotNumber = slotNum;
            TrayId = trayId;
            DrawerNumber = drawerNumber;
        }

        public override string UserIdentification
        {
            get
            {
                // -1 marks a drive with no drawer. Slot 5 in drawer 2 formats the drawer label
                // with 5 and 2, while slot 5 with drawer -1 formats the plain label with 5.
                if (DrawerNumber != -1)
                {
                    // Drive in drawer
                    return string.Format(Strings.LABEL_DRIVE_IN_DRAWER, SlotNumber, DrawerNumber);
                }

                return string.Format(Strings.LABEL_DRIVE, SlotNumber);
            }
        }

        internal string DriveSN { get; private set; }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_DRIVE_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override OptimalArrayObject OptimalArrayObject
        {
            get { return OptimalArrayObject.DISK_DRIVE; }
        }

        private int DrawerNumber { get; set; }
        private int SlotNumber { get; set; }
        private int TrayId { get; set; }

        /// <summary>
        /// Returns the drive's detailed object from the storage array data accessor.
        /// </summary>
        /// <returns></returns>
        internal override object CreatePropertiesObject()
        {
            return ArrayDataAccessor.GetDrive(DriveSN);
        }

        /// <summary>
        /// The drive's tray is its only child.
        /// </summary>
        /// <returns></returns>
        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();

            // The TrayNode constructor queries the tray table right away, so building this child
            // reads the database.
            var trayNode = new TrayNode(this, TrayId, ArrayWWN);
            retVal.Add(trayNode);
            return retVal;
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            // The menu has only a properties entry, wired to the parent tree's drive properties
            // handler.
            return ConstructPropertiesOnlyToolStrip(AbstractTreeNode.ParentTree.drivePropertiesMenuItem_Click, GetType().Name);
        }

        protected override string GetText()
        {
            if (DrawerNumber != -1)
            {
                return string.Format(Strings.NODE_DRIVE_IN_DRAWER_TEXT, SlotNumber, DrawerNumber);
            }
            return string.Format(Strings.NODE_DRIVE_TEXT, SlotNumber);
        }
    }
}
