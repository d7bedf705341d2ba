/*
 * Collects an export request: the user ticks which fields to export and picks a target path, typed
 * or chosen in a save dialog. The field constructor fills the check list with every given field,
 * ticks them all, puts the default file's full path in the text box and renumbers the tab stops.
 * Export closes the dialog with OK only once at least one field is ticked and the path can be
 * resolved. The caller then reads GetSelectedFields and SelectedFileName.
 */
using StorageExplorer.Common.Resources;
using QualaTor.Utilities;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.Reports.Export
{
    using Storage.Terms.Resources;

    public partial class ExportDataDialog : Form
    {
        private IList<ExportField> _Fields;

        public ExportDataDialog(IList<ExportField> fields, FileInfo defaultFile)
            : this()
        {
            // A null list is allowed here; the Fields getter then swaps in an empty list, so the
            // check list is filled with nothing.
            _Fields = fields;
            DefaultFile = defaultFile;
            fileNameTextBox.Text = defaultFile.FullName;

            fieldsSelectBox.UpdateItems(Fields);
            fieldsSelectBox.SelectAllCheckboxes();

            SetupTabOrdering();
        }

        public ExportDataDialog()
        {
            InitializeComponent();
        }

        public string SelectedFileName { get { return fileNameTextBox.Text; } }

        private FileInfo DefaultFile { get; set; }

        /// <summary>
        /// Lazily replaces a null backing list with an empty one, so callers never see null.
        /// </summary>
        private IList<ExportField> Fields { get { return _Fields ?? (_Fields = new List<ExportField>()); } }

        public List<ExportField> GetSelectedFields()
        {
            // The cast needs every item in the list box to be an ExportField, which holds because
            // the box is filled only from Fields.
            return fieldsSelectBox.GetSelectedItems().Cast<ExportField>().ToList();
        }

        protected Control[] GetControlsFor508TabOrdering()
        {
            // Array order is the tab order: SetupTabOrdering gives these controls TabIndex 1 to 10
            // in this sequence, each container coming before its own children.
            return new Control[]
            {
                mainContentLayoutPanel,
                selectExportDataLabel,
                fieldsSelectBox,
                saveAsPanel,
                saveAsLabel,
                fileNameTextBox,
                browseButton,
                actionLayoutPanel,
                exportButton,
                cancelButton,
            };
        }

        private void browseButton_Click(object sender, System.EventArgs e)
        {
            string fileName = LaunchSaveAsDialog();
            // A cancelled save dialog returns null, so the typed path is left as it was.
            if (!string.IsNullOrEmpty(fileName))
            {
                fileNameTextBox.Text = fileName;
            }
        }

        private void exportButton_Click(object sender, System.EventArgs e)
        {
            // With nothing ticked, the warning is shown and DialogResult stays unset, so the
            // dialog stays open.
            if (GetSelectedFields().Count == 0)
            {
                SimpleDialogBox.NotifyWarning(PublicStrings.Strings.EXPRTDATADLG_ERROR_NODATASELECTED_MSG, PublicStrings.Strings.EXPRTDATADLG_ERROR_NODATASELECTED_TITLE);
                return;
            }


            try
            {
                // Used only as a check: it throws on a path it cannot resolve, such as an empty
                // string. Its return value is ignored.
                Path.GetFullPath(SelectedFileName);
            }
            catch
            {
                SimpleDialogBox.NotifyWarning(PublicStrings.Strings.EXPRTDATADLG_ERROR_FILEPATH_MSG, PublicStrings.Strings.EXPRTDATADLG_ERROR_FILEPATH_TITLE);
                return;
            }

            // Setting DialogResult is what closes the modal dialog; the Cancel button does the
            // same through its designer-set DialogResult.
            DialogResult = DialogResult.OK;
        }

        private string LaunchSaveAsDialog()
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = string.Format(PrivateStrings.Resources.FILE_FILTER_FORMAT, PublicStrings.Strings.FILEFILTER_CSV_NAME, InternalStrings.FILE_FILTER_CSV);
                dlg.Title = PublicStrings.Strings.GENERALPERFORM_EXPORT_SAVEDIALOG_TITLE;
                dlg.FileName = DefaultFile.FullName;
                dlg.InitialDirectory = DefaultFile.DirectoryName;

                var result = dlg.ShowDialog();

                // The dialog starts on the default file's name and folder. Any result other than
                // Cancel returns the chosen name.
                return result == DialogResult.Cancel ? null : dlg.FileName;
            }
        }

        private void SetupTabOrdering()
        {
            var controlsGroup = new List<Control>(GetControlsFor508TabOrdering());
            int tabIndex = 1;
            foreach (var control in controlsGroup)
            {
                control.TabIndex = tabIndex++;
            }

            // Focus goes to the first control, in tab order, that can take it at this moment; if
            // none can, nothing gets focus.
            var firstUsableControl = controlsGroup.Find((cntrl) => cntrl.CanFocus);
            if (firstUsableControl != null)
            {
                firstUsableControl.Focus();
            }
        }
    }
}
