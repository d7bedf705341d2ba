/*
 * Lists the drives behind one volume of an array. Building the children runs the drive query for
 * VolumeId, records the row count and creates one DriveNode per row, passing each the array WWN.
 * The recorded count feeds both the displayed text and the node key.
 */
using Microsoft.SqlServer.Management.Common;
using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using StorageTypeLibrary.Type;
using Storage.Terms.Resources;
using System.Collections.Generic;
using System.Data;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Drives underlying a virtual disk can be in drawers. All drives are in trays.
    /// </summary>
    public class DrivesNode : AbstractTreeNode
    {
        private const string ICON_KEY_BASE = "drives";

        public DrivesNode(AbstractTreeNode parentDBNode, string arrayWWN)
            : base(parentDBNode)
        {
            SQLStatement = Resources.QUERY_DRIVE;
            Tablename = Resources.TABLE_DRIVE;
            ArrayWWN = arrayWWN;
        }

        public override string UserIdentification
        {
            get { return string.Empty; }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_DRIVES_CAPTLZD; }
        }

        /// <summary>
        /// Must be set before children are built; until then it is 0 and the query runs for volume
        /// 0.
        /// </summary>
        internal int VolumeId { get; set; }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override object NodeKey
        {
            // DriveCount stays 0 until the children are built, so the key changes afterwards, for
            // example from type name + WWN + "0" to type name + WWN + "3".
            get { return GetType().Name + ArrayWWN + DriveCount; }
        }

        private string ArrayWWN { get; set; }
        private int DriveCount { get; set; }

        /// <summary>
        /// One drive node for each drive row found for the volume.
        /// </summary>
        /// <returns></returns>
        protected override List<AbstractTreeNode> ConstructChildren()
        {
            var retVal = new List<AbstractTreeNode>();

            UpdateSQLStatement(VolumeId.ToString());
            DataTable dt = DataAccess.GetDataTable(SQLStatement, RegistryValue.DatabaseName, Tablename,
                                                        CommandType.Text);
            // Set before the loop so GetText reports the count; three rows give NODE_DRIVES_TEXT
            // formatted with 3.
            DriveCount = dt.Rows.Count;
            foreach (DataRow dr in dt.Rows)
            {
                // The int casts need those columns to hold integers, since DBNull throws
                // InvalidCastException. The drawer number is passed through as is, and DriveNode
                // reads -1 as "no drawer".
                var driveNode = new DriveNode(this, dr[Resources.FIELD_DRIVE_SN].ToString(),
                                                    (int) dr[Resources.FIELD_SLOTNUM],
                                                    dr[Resources.FIELD_DRIVE_WWN].ToString(),
                                                    (int) dr[Resources.FIELD_TRAYID],
                                                    (int) dr[Storage.Terms.Resources.DatabaseStrings.FIELD_DRWRNUM], ArrayWWN);
                retVal.Add(driveNode);
            }

            return retVal;
        }

        protected override string GetText()
        {
            return string.Format(Strings.NODE_DRIVES_TEXT, DriveCount);
        }
    }
}
