/*
 * Leaf tree node for one array tray. Its constructor queries the tray table for the tray id at
 * once and takes the serial number and tray number from the first row. The serial number serves as
 * identifier, node key and the key for fetching tray details. The node has no children, and its
 * alert object type is UNKNOWN.
 */
using Microsoft.SqlServer.Management.Common;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using StorageTypeLibrary.Type;
using Storage.Terms.Resources;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Windows.Forms;
using Alerting;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    public class TrayNode : StorageTypeNode
    {
       private const string ICON_KEY_BASE = "tray";

        public TrayNode(AbstractTreeNode parentNode, int trayId, string arrayWWN)
            : base(parentNode, arrayWWN, null)
        {
            Id = trayId;
            SQLStatement = Resources.QUERY_TRAY;
            Tablename = Resources.TABLE_TRAY;
            // The query runs in the constructor, so creating each TrayNode costs a database round
            // trip.
            UpdateSQLStatement(Id.ToString());
            DataTable dt = DataAccess.GetDataTable(SQLStatement, RegistryValue.DatabaseName, Tablename,
                                                CommandType.Text);
            // A trace message is written only when the row count is not exactly one, and the first
            // row is used. An empty table makes Rows[0] throw IndexOutOfRangeException.
            Trace.WriteIf(dt.Rows.Count != 1, "A drive has more than one tray?");
            Identifier = SerialNumber = dt.Rows[0][Resources.FIELD_TRAY_SERIALNUMBER].ToString();
            TrayNumber = dt.Rows[0][Resources.FIELD_TRAY_NUMBER].ToString();
        }

        public override string UserIdentification
        {
            get { return TrayNumber; }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_TRAY_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override object NodeKey
        {
            get { return SerialNumber; }
        }

        protected override OptimalArrayObject OptimalArrayObject
        {
            get { return OptimalArrayObject.UNKNOWN; }
        }

        private string SerialNumber { get; set; }
        private string TrayNumber { get; set; }

        internal override object CreatePropertiesObject()
        {
            return ArrayDataAccessor.GetTray(SerialNumber);
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            // Always empty, so a tray ends its branch of the tree.
            var retVal = new List<AbstractTreeNode>();
            
            return retVal;
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            return ConstructPropertiesOnlyToolStrip(AbstractTreeNode.ParentTree.trayPropertiesMenuItem_Click, GetType().Name);
        }

        protected override string GetText()
        {
            return string.Format(Strings.NODE_TRAY_TEXT, TrayNumber);
        }
    }
}
