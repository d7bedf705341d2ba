/*
 * A user control that pairs a checked list of ListModel items with a "Select all" box docked above
 * it. Checking or clearing the box runs SetAll over every item. Checking single items does not
 * change the box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace QualaTor.Panel
{
    /// <summary>
    /// A checked list of items with a "Select all" box above it that checks or clears them all.
    /// </summary>
    public class SelectAllListBox : UserControl
    {
        private readonly CheckBox _SelectAll;
        private readonly CheckedListBox _Items;

        public SelectAllListBox()
        {
            // CheckOnClick makes a single click toggle an item. With IntegralHeight off, the list
            // fills its dock without snapping to whole rows.
            _Items = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            _SelectAll = new CheckBox { Dock = DockStyle.Top, Text = "Select all" };
            _SelectAll.CheckedChanged += (sender, e) => SetAll(_SelectAll.Checked);
            Controls.Add(_Items);
            Controls.Add(_SelectAll);
        }

        /// <summary>Shows these items, none checked.</summary>
        public void UpdateItems(IEnumerable<ListModel> items)
        {
            _Items.Items.Clear();
            _Items.Items.AddRange(items.Cast<object>().ToArray());
        }

        public void SelectAllCheckboxes()
        {
            _SelectAll.Checked = true;
            // SetAll is called again here because the CheckedChanged handler fires only when the
            // box changes. If the box was already checked, setting it does nothing.
            SetAll(true);
        }

        public List<ListModel> GetSelectedItems()
        {
            // Each checked item is cast back to ListModel, which holds as long as UpdateItems is
            // the only way items are added.
            return _Items.CheckedItems.Cast<ListModel>().ToList();
        }

        private void SetAll(bool isChecked)
        {
            for (int i = 0; i < _Items.Items.Count; i++)
            {
                _Items.SetItemChecked(i, isChecked);
            }
        }
    }
}
