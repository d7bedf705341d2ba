/*
 * Makes the array a leaf node: it is labelled by the array label its parent passes in, keyed and
 * checked for alerts by the array WWN, and takes its menu from the tree and its properties from
 * the array's accessor.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using StorageTypeLibrary.Units;

using OptimalArrayObject = Alerting.Alerting.OptimalArrayObject;

namespace StorageExplorer.Common.Controls.Classes
{
    /// <summary>
    /// Node of the storage array that holds a volume; its properties are the array's own.
    /// </summary>
    public partial class ArrayNode : StorageTypeNode
    {
        private const string ICON_KEY_BASE = "strgarray";

        /// <summary>
        /// The array WWN serves as both the owning array and the object's own WWN, so an open alert
        /// on the array marks this node.
        /// </summary>
        public ArrayNode(AbstractTreeNode parentNode, string arrayWWN, string arrayLabel)
            : base(parentNode, arrayWWN, new WWN(arrayWWN))
        {
            Identifier = arrayWWN;
            ArrayLabel = arrayLabel;
        }

        public override string UserIdentification
        {
            get { return ArrayLabel; }
        }

        internal override string TypeTerminology
        {
            get { return Storage.Terms.Properties.Resources.TERM_ARRAY_CAPTLZD; }
        }

        protected override string IconKeyBase
        {
            get { return ICON_KEY_BASE; }
        }

        protected override OptimalArrayObject OptimalArrayObject
        {
            get { return OptimalArrayObject.STORAGE_ARRAY; }
        }

        private string ArrayLabel { get; set; }

        internal override object CreatePropertiesObject()
        {
            return ArrayDataAccessor.GetStorageSystem(WWN);
        }

        protected override List<AbstractTreeNode> ConstructChildren()
        {
            // An empty list keeps the node a leaf, so its status comes only from alerts that name
            // the array.
            return new List<AbstractTreeNode>();
        }

        protected override ContextMenuStrip ConstructContextMenu()
        {
            // The tree's shared strip is returned, so the same menu instance serves every array
            // node.
            return ParentTree.arrayMenuStrip;
        }

        protected override string GetText()
        {
            return ArrayLabel;
        }
    }
}
