using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using StorageExplorerServer.InstanceManager;

namespace InstanceManagerParentDialog.dialogs
{
    /// <summary>
    /// Generic panel for confirming a batch removal of instances
    /// </summary>
    public partial class ConfirmRemoveInstancesPanel : UserControl
    {
        /// <summary>
        /// More than this many entries gives the scrolling, bordered list under a visible header
        /// label. This many or fewer gives the compact, borderless list moved up into the label's
        /// place.
        /// </summary>
        private const int NUM_INSTANCE_STYLE_SWITCH = 3;

        /// <summary>
        /// The user's response to this dialog
        /// </summary>
        public bool UserConfirmation { get; private set; }

        /// <summary>
        /// Lets a host form use these buttons as its accept and cancel buttons for Enter and
        /// Escape.
        /// </summary>
        internal IButtonControl AcceptButton { get { return okButton; } }
        internal IButtonControl CancelButton { get { return cancelButton; } }

        private Point InstanceListBoxDefaultLocation { get; set; }
        private int InstanceListBoxDefaultHeight { get; set; }

        public ConfirmRemoveInstancesPanel()
        {
            this.InitializeComponent();
            // Captured right after InitializeComponent so every later restyle starts from the
            // designer layout; without these, repeated calls would keep shifting and growing the
            // list.
            this.InstanceListBoxDefaultLocation = this.instanceListBox.Location;
            this.InstanceListBoxDefaultHeight = this.instanceListBox.Height;
            // Stays false unless OK is clicked.
            this.UserConfirmation = false;
            this.setTabOrdering();
        }

        /// <summary>
        /// Re-assigns and organizes this parent panels controls tab ordering
        /// </summary>
        private void setTabOrdering()
        {
            Control[] ctrls = new Control[] { 
                this.tableLayoutPanel1,
                this.alertIconLabel,
                this.mainPanel,
                this.informationPanel,
                this.removeHeaderLabel,
                this.listHeaderLabel,
                this.instanceListBox,
                this.alertTypePanel,
                this.footerLabel,
                this.actionPanel,
                this.okButton,
                this.cancelButton
            };

            // Tab indices start at 1 in array order and overwrite the designer's values, so OK
            // comes before Cancel.
            int tabIndex = 1;
            foreach (var ctrl in ctrls)
            {
                ctrl.TabIndex = tabIndex++;
            }
        }

        /// <summary>
        /// Fills an instance display box with a passed list of instance names
        /// </summary>
        /// <param name="instances">List of instance names to be removed</param>
        public void setInstancesForRemoval(IList<ServerData> instances)
        {
            // An empty list still shows one default entry, so it is always styled as a short list.
            this.refreshDisplayList(instances);
        }

        /// <summary>
        /// Prepares a list of items as strings for appending to a list box
        /// </summary>
        /// <typeparam name="T">Type of the entry being appended</typeparam>
        /// <param name="items">List of items to append to the list box</param>
        /// <returns>List of names to append to the list division of the 
        /// dialog</returns>
        private static IList<string> getItemListForDisplay<T>(IList<T> items)
        {
            // If no items are present in source list, a default value will
            // be returned
            return items.Count > 0 ?
                new List<string>(items.Select(item => item.ToString())) :
                new List<string> { 
                    InstanceManagerParentDialog.Resources.PublicStrings.CONFIRMATION_WHEN_ALL_INSTANCES
                };
        }

        /// <summary>
        /// Updates the names of the items in the list box with names of 
        /// instances to remove
        /// </summary>
        /// <typeparam name="T">Type of the collection used to populate the 
        /// list box display</typeparam>
        /// <param name="items">Collection of items for display</param>
        private void refreshDisplayList<T>(IList<T> items)
        {
            // Remove all entries from the list
            this.instanceListBox.Items.Clear();

            // Get the string descriptions of the items passed as parameter
            // to the method
            IList<string> itemsToRemove = getItemListForDisplay(items);

            // Apply theme to view based on the number of items to display
            this.updateStyleForItems(itemsToRemove.Count);

            // Add items to this panel's instances display area
            this.instanceListBox.Items.AddRange(itemsToRemove.ToArray());
        }

        /// <summary>
        /// Restyle the The list-box that shows a collection of instances based on 
        /// the number of entries, attempting to center the header and instances 
        /// collectively, when there are no scrollbars present in this panel
        /// </summary>
        /// <param name="numItems">Number of items contained in the list box that
        /// displays the instances to be removed</param>
        private void updateStyleForItems(int numItems)
        {
            this.instanceListBox.ScrollAlwaysVisible = numItems > NUM_INSTANCE_STYLE_SWITCH;
            this.instanceListBox.BackColor = numItems > NUM_INSTANCE_STYLE_SWITCH ?
                Control.DefaultBackColor : Control.DefaultBackColor;
            this.instanceListBox.BorderStyle = numItems > NUM_INSTANCE_STYLE_SWITCH ?
                BorderStyle.FixedSingle : BorderStyle.None;

            // Resize and move the instances list box only if we have enough space
            // to accommodate the change, 
            if (numItems <= NUM_INSTANCE_STYLE_SWITCH)
            {
                // The list box moves up into the hidden header label's slot and grows by the same
                // amount, so its bottom edge stays put. With the designer values the label is at Y
                // 58 and the list at Y 76 with height 78, so the divergence is 18, the list moves
                // to Y 58 and gets height 96, and it still ends at 154.
                var listDivergence =
                    this.InstanceListBoxDefaultLocation.Y - this.listHeaderLabel.Location.Y;
                Point updatedLocation = new Point
                {
                    X = InstanceListBoxDefaultLocation.X,
                    Y =  InstanceListBoxDefaultLocation.Y - listDivergence
                };

                this.instanceListBox.Location = updatedLocation;
                this.instanceListBox.Height = this.InstanceListBoxDefaultHeight + listDivergence;
            }
            else
            {
                this.instanceListBox.Height = this.InstanceListBoxDefaultHeight;
                this.instanceListBox.Location = this.InstanceListBoxDefaultLocation;
            }

            var shouldListLabelBeVisible = numItems > NUM_INSTANCE_STYLE_SWITCH;

            this.listHeaderLabel.Visible = shouldListLabelBeVisible;
            // The list box is a tab stop only when it has a scrollbar to operate.
            this.instanceListBox.TabStop = shouldListLabelBeVisible;
        }

        /// <summary>
        /// Handles a user confirmation of the change that triggered
        /// launch of this dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void okButton_Click(object sender, EventArgs e)
        {
            // Set before finish so Answered handlers read the final answer.
            this.UserConfirmation = true;
            this.finish();
        }

        /// <summary>
        /// Handles and negative response of the user to the triggering 
        /// operation for this dialog
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.UserConfirmation = false;
            this.finish();
        }

        /// <summary>
        /// Delegate representing a release of control back to 
        /// the containing form by this dialog
        /// </summary>
        public delegate void UserAnswered();

        /// <summary>
        /// Event fired when the view is ready to give control back
        /// to the containing form
        /// </summary>
        public event UserAnswered Answered;

        /// <summary>
        ///  Execute a release of control back to the containing form
        /// </summary>
        private void finish()
        {
            // At least one Answered handler must be attached before a button is clicked; with
            // none, Invoke throws NullReferenceException.
            this.Answered.Invoke();
        }
    }
}
