/*
 * Builds a volume node from one row read by the host disk's id. That row gives the volume's id,
 * WWN, label and type. It also holds the group and array columns from which the two children, a
 * VolumeGroupNode and an ArrayNode, are made. The public constructor reads the row first and hands
 * it to the private one, so every value the node and its children show comes from that single
 * query.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Node of the array volume behind a host disk: the volume's group (with its drives) and its
    /// array are below it.
    /// </summary>
    public partial class VolumeNode : StorageTypeNode, IShowsAssociatedDatabases
    {
        private const string ICON_KEY_VOLUME = "volume";
        private const string ICON_KEY_THIN = "thinvol";

        /// <summary>
        /// The volume of the host disk (physical drive) given; arrayWWN null takes the array from
        /// the volume's row.
        /// </summary>
        public VolumeNode(AbstractTreeNode parentNode, int physicalDriveId, string arrayWWN)
            : this(parentNode, ReadVolume(physicalDriveId), arrayWWN)
        {
        }

        /// <summary>
        /// An array WWN passed in takes precedence; only null falls back to the row's array column.
        /// The volume WWN is both the node's identity and its alert key.
        /// </summary>
        private VolumeNode(AbstractTreeNode parentNode, DataRow volume, string arrayWWN)
            : base(parentNode, arrayWWN ?? volume[Resources.FIELD_ARRAYWWN].ToString(), new WWN(volume[Resources.FIELD_VOLUME_WWN].ToString()))
        {
            Volume = volume;
            Id = Convert.ToInt32(volume[Resources.FIELD_VOLUMEID]);
            Identifier = volume[Resources.FIELD_VOLUME_WWN].ToString();
            VolumeType volumeType;
            // Only a type string that parses, ignoring case, to VolumeType.THIN marks a thin
            // volume; any other value, or one that does not parse, gives a standard volume, and
            // this choice sets the icon and the alert kind.
            IsThin = Enum.TryParse(volume[Resources.FIELD_VOLUME_TYPE].ToString(), true, out volumeType) && volumeType == VolumeType.THIN;
        }

        public override string UserIdentification
        {
            // Read from the stored row on each call, so the label stays the one the query returned
            // when the node was made.
            get { return Volume[Resources.FIELD_VOLUME_LABEL].ToString(); }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_VOLUME_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            get { return IsThin ? ICON_KEY_THIN : ICON_KEY_VOLUME; }
        }

        protected override OptimalArrayObject OptimalArrayObject
        {
            get { return IsThin ? OptimalArrayObject.THIN_VOLUME : OptimalArrayObject.VOLUME; }
        }

        private bool IsThin { get; set; }

        /// <summary>The volume's row: the volume, its group and its array.</summary>
        private DataRow Volume { get; set; }

        internal override object CreatePropertiesObject()
        {
            return ArrayDataAccessor.GetVolume(WWN);
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            // The group node gets this volume's id so its drives can be found through the volume;
            // both children use ArrayWWN, the array resolved in the constructor.
            return new List<AbstractTreeNode>
            {
                new VolumeGroupNode(this, ArrayWWN, Volume[Resources.FIELD_VOLGRP_WWN].ToString(), Volume[Resources.FIELD_VOLGRP_LABEL].ToString(),
                    Volume[Resources.FIELD_VOLGRPTYPE].ToString(), Id),
                new ArrayNode(this, ArrayWWN, Volume[Resources.FIELD_ARRAYLABEL].ToString())
            };
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            return ParentTree.volumeMenuStrip;
        }

        protected override string GetText()
        {
            return UserIdentification;
        }

        private static DataRow ReadVolume(int physicalDriveId)
        {
            // The drive id is formatted into the query text. Only the first returned row is used,
            // and Rows[0] throws IndexOutOfRangeException when the disk has no volume row.
            DataTable dt = DataAccess.GetDataTable(string.Format(Resources.QUERY_VOLUME, physicalDriveId), RegistryValue.DatabaseName,
                Resources.TABLE_VOLUME, CommandType.Text);
            return dt.Rows[0];
        }
    }
}
