using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using StorageExplorer.Common.Alerting;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.Classes
{
    /// <summary>
    /// Base of the explorer tree's nodes: builds the node's TreeNode (text, tooltip, context menu and
    /// icon) and its children, and gives its icon the non-optimal badge when its status or a child's
    /// is not optimal.
    /// </summary>
    public abstract class AbstractTreeNode
    {
        /// <summary>Suffix of the icon keys whose image carries the non-optimal badge.</summary>
        private const string ICON_KEY_NONOPTIMAL = ".ononoptimal";

        /// <summary>Key of the badge alone, drawn over icons that have no badged image.</summary>
        private const string ICON_KEY_BADGE = ".nonoptimal";

        private readonly List<AbstractTreeNode> _Children = new List<AbstractTreeNode>();

        protected AbstractTreeNode(AbstractTreeNode parent)
        {
            Parent = parent;
        }

        /// <summary>The tree the nodes are shown in; its menus and handlers serve the nodes.</summary>
        public static ExplorerTree ParentTree { get; set; }

        public abstract string UserIdentification { get; }

        internal abstract string TypeTerminology { get; }

        internal TreeNode TreeNode { get; private set; }

        internal ObjectStatus Status { get; private set; }

        protected AbstractTreeNode Parent { get; private set; }

        protected abstract string IconKeyBase { get; }

        protected virtual object NodeKey
        {
            get { return GetType().Name + Identifier; }
        }

        protected virtual Alerts Alerts
        {
            get { return Parent == null ? null : Parent.Alerts; }
        }

        protected virtual string ServerDatabaseName
        {
            get { return Parent == null ? null : Parent.ServerDatabaseName; }
        }

        protected virtual string ServerInstanceName
        {
            get { return Parent == null ? null : Parent.ServerInstanceName; }
        }

        protected int Id { get; set; }

        protected string Identifier { get; set; }

        protected ServerConnection ServerCxn { get; set; }

        protected string SQLStatement { get; set; }

        protected string Tablename { get; set; }

        /// <summary>
        /// Builds this node's TreeNode with the nodes of all its children below it.
        /// </summary>
        public TreeNode PopulateChildren()
        {
            TreeNode = new TreeNode(GetText())
            {
                Name = NodeKey.ToString(),
                Tag = this,
                ToolTipText = GetTooltipText(),
                ImageKey = IconKeyBase,
                SelectedImageKey = IconKeyBase,
                ContextMenuStrip = ConstructContextMenu()
            };

            foreach (AbstractTreeNode child in ConstructChildren())
            {
                _Children.Add(child);
                TreeNode.Nodes.Add(child.PopulateChildren());
            }
            // Some texts (a count of children) are known only once the children are built.
            TreeNode.Text = GetText();
            return TreeNode;
        }

        /// <summary>
        /// Sets the status of this node and of the nodes below it, and their icons.
        /// </summary>
        public void UpdateIcons()
        {
            foreach (AbstractTreeNode child in _Children)
            {
                child.UpdateIcons();
            }

            Status = GetAggregatedObjectStatus();
            string key = IconKeyBase;
            if (Status == ObjectStatus.NONOPTIMAL)
            {
                key = OverlayBadgeForStatus(Status) ? BadgedIconKey(IconKeyBase) : IconKeyBase + ICON_KEY_NONOPTIMAL;
            }
            TreeNode.ImageKey = key;
            TreeNode.SelectedImageKey = key;
        }

        internal ObjectProperties GetPropertiesDialog()
        {
            return new ObjectProperties(TypeTerminology, UserIdentification, CreatePropertiesObject());
        }

        internal virtual object CreatePropertiesObject()
        {
            return null;
        }

        protected abstract List<AbstractTreeNode> ConstructChildren();

        /// <summary>
        /// NONOPTIMAL when a child is not optimal, else OPTIMAL.
        /// </summary>
        protected virtual ObjectStatus GetAggregatedObjectStatus()
        {
            return _Children.Exists(child => child.Status == ObjectStatus.NONOPTIMAL) ? ObjectStatus.NONOPTIMAL : ObjectStatus.OPTIMAL;
        }

        protected abstract string GetText();

        protected virtual string GetTooltipText()
        {
            return UserIdentification;
        }

        /// <summary>
        /// Whether the badge is drawn over the node's own icon (true), or the icon has an image of
        /// its own with the badge (false).
        /// </summary>
        protected virtual bool OverlayBadgeForStatus(ObjectStatus status)
        {
            return false;
        }

        protected virtual ContextMenuStrip ConstructContextMenu()
        {
            return null;
        }

        /// <summary>Adds a plain node (no object behind it) below this node.</summary>
        protected void AddBasicTreeNode(TreeNode node)
        {
            TreeNode.Nodes.Add(node);
        }

        protected ContextMenuStrip ConstructPropertiesOnlyToolStrip(EventHandler propertiesHandler, string nodeTypeName)
        {
            var propertiesItem = new ToolStripMenuItem
            {
                Name = nodeTypeName + "PropertiesMenuItem",
                Text = Strings.MENU_TEXT_PROPERTIES
            };
            propertiesItem.Click += propertiesHandler;
            var menu = new ContextMenuStrip { Name = nodeTypeName + "MenuStrip" };
            menu.Items.Add(propertiesItem);
            return menu;
        }

        /// <summary>Fills the id into the node's query.</summary>
        protected void UpdateSQLStatement(string id)
        {
            SQLStatement = string.Format(SQLStatement, id);
        }

        protected static void ShowError(string title, string mainMsg, string additionalInfo)
        {
            ExplorerTree.ShowError(title, mainMsg, additionalInfo);
        }

        /// <summary>
        /// The key of the icon with the badge drawn over it; the image is drawn on first use.
        /// </summary>
        private static string BadgedIconKey(string iconKey)
        {
            string key = iconKey + ICON_KEY_BADGE;
            ImageList images = ParentTree.treeImageList;
            if (!images.Images.ContainsKey(key))
            {
                var badged = new Bitmap(images.ImageSize.Width, images.ImageSize.Height);
                using (Graphics graphics = Graphics.FromImage(badged))
                {
                    graphics.DrawImage(images.Images[iconKey], 0, 0);
                    graphics.DrawImage(images.Images[ICON_KEY_BADGE], 0, 0);
                }
                images.Images.Add(key, badged);
            }
            return key;
        }
    }
}
