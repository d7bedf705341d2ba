using System.Drawing;
using System.Windows.Forms;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls
{
    /// <summary>
    /// Properties window of a tree object: the object's values (an array model or an SMO object) in
    /// a property grid.
    /// </summary>
    public class ObjectProperties : Form
    {
        public ObjectProperties(string typeTerminology, string objectName, object properties)
        {
            Text = string.Format("{0} {1} - {2}", typeTerminology, Strings.OBJPROPSDIAG_TITLE, objectName);
            Size = new Size(480, 560);
            Font = ExplorerTree.GLOBAL_FONT;
            PropertyGrid = new PropertyGrid
            {
                Dock = DockStyle.Fill,
                HelpVisible = false,
                ToolbarVisible = false,
                SelectedObject = properties
            };
            Controls.Add(PropertyGrid);
        }

        public PropertyGrid PropertyGrid { get; private set; }
    }
}
