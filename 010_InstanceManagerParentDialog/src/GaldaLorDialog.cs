namespace InstanceManagerParentDialog
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// GaldaLor Dialog Window
    /// Includes GaldaLor Logo, Header Font Format
    /// </summary>
    public abstract partial class GaldaLorDialog : Form
    {
        /// <summary>
        /// Returns main content of <see cref="GaldaLorDialog"/>
        /// </summary>
        /// <returns>Main content of <see cref="GaldaLorDialog"/></returns>
        public abstract UserControl getMainContent();

        /// <summary>
        /// Returns title of <see cref="GaldaLorDialog"/>
        /// </summary>
        /// <returns>Title of <see cref="GaldaLorDialog"/></returns>
        public abstract string GetTitle();
        
        public GaldaLorDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// getMainContent to construct main content of UI Dialog
        /// </summary>
        /// <param name="sender">default</param>
        /// <param name="e">default</param>
        private void GaldaLorDialog_Load(object sender, EventArgs e)
        {
            // Content is added on Load rather than in the constructor because getMainContent is
            // abstract and derived fields are not yet set while the base constructor runs.
            mainContentPanel.Controls.Add(getMainContent());
            // The title replaces the designer text.
            this.Text = GetTitle();
        }
    }
}
