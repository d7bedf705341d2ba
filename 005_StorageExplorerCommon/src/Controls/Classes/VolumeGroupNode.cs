/*
 * Represents the volume group or disk pool under a volume. The group's WWN is its identity and
 * alert key. The group type string decides between the disk-pool and volume-group icon and alert
 * kind. The volume id passed from the parent goes on to the single DrivesNode child, so the
 * group's drives are found through that volume.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StorageTypeLibrary.Units;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    /// <summary>
    /// Node of the volume group (or disk pool) that holds a volume; the drives of the group are
    /// below it.
    /// </summary>
    public partial class VolumeGroupNode : StorageTypeNode, IShowsAssociatedDatabases
    {
        private const string ICON_KEY_VOLGROUP = "volgroup";
        private const string ICON_KEY_DISKPOOL = "diskpool";

        public VolumeGroupNode(AbstractTreeNode parentNode, string arrayWWN, string volumeGroupWWN, string label, string volumeGroupType, int volumeId)
            : base(parentNode, arrayWWN, new WWN(volumeGroupWWN))
        {
            Identifier = volumeGroupWWN;
            Label = label;
            RAIDLevel.RAIDLevelType raidType;
            // Parsing ignores case; an empty or unknown type string, or any level other than
            // RAID_DISKPOOL, leaves IsDiskPool false and the node shows as a volume group.
            IsDiskPool = Enum.TryParse(volumeGroupType, true, out raidType) && raidType == RAIDLevel.RAIDLevelType.RAID_DISKPOOL;
            VolumeId = volumeId;
        }

        public override string UserIdentification
        {
            get { return Label; }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_VOLGRP_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            // Both the icon key and the alert kind are derived from IsDiskPool, so they always
            // agree.
            get { return IsDiskPool ? ICON_KEY_DISKPOOL : ICON_KEY_VOLGROUP; }
        }

        protected override OptimalArrayObject OptimalArrayObject
        {
            get { return IsDiskPool ? OptimalArrayObject.DISK_POOL : OptimalArrayObject.VOLUME_GROUP; }
        }

        private bool IsDiskPool { get; set; }
        private string Label { get; set; }
        private int VolumeId { get; set; }

        internal override object CreatePropertiesObject()
        {
            return ArrayDataAccessor.GetVolumeGroup(WWN);
        }

        /// <summary>
        /// The drives of the group, found through the volume the node stands under.
        /// </summary>
        protected override List<AbstractTreeNode> ConstructChildren()
        {
            // The initializer sets VolumeId before PopulateChildren calls into this child, so the
            // value is in place when the child builds its own nodes.
            return new List<AbstractTreeNode> { new DrivesNode(this, ArrayWWN) { VolumeId = VolumeId } };
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            return ParentTree.volumeGroupMenuStrip;
        }

        protected override string GetText()
        {
            return Label;
        }
    }
}
