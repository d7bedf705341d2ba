/*
 * Shows progress while a DataTable is written to a CSV file on a BackgroundWorker, and lets the
 * user cancel. Load clears the static cancel flag and starts the worker. DoWork deletes any
 * existing file and calls WriteCsv, which maps each field's database name to its header and hands
 * DataExport a row callback. The callback throttles progress reports and returns false after
 * cancel is pressed. The completion handler deletes the file after a cancel and closes the form.
 * Its events arrive off the UI thread, so control updates go through Invoke.
 */
using StorageExplorer.Common.Controls;
using StorageExplorer.Common.Controls.Classes;
using StorageExplorer.Common.Controls.Reports.Export;
using StorageExplorer.Common.Resources;
using Logger;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Utilities.Database;
using Storage.Terms.Resources;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls.Reports
{
    using Exception = System.Exception;

    public partial class ExportDataMeter : Form
    {
        /// <summary>
        /// Static, so it is shared by every meter; Load resets it to false, and the row callback
        /// reads it after each row.
        /// </summary>
        public static bool UserCancelled = false;
        private static readonly ILogger Loggr = GeneralEventLogger.getDefaultLogger();
        readonly SSMS_ClientLogger Log = new SSMS_ClientLogger();
        private List<ExportField> _Fields;

        /// <summary>
        /// Determines the frequency of progress bar updates
        /// </summary>
        private static int TIME_BTWN_PROGRESSBAR_UPDATES = 250;

        /// <summary>
        /// Lets SetControlPropertyValue call itself again through Control.Invoke on the UI thread.
        /// </summary>
        private delegate void SetControlValueCallback(Control control, string propName, object propValue);

        public ExportDataMeter(DataTable table, string fileName, List<ExportField> fields)
        {
            // Table is set before Fields is read, because the Fields getter builds its default
            // from Table's columns.
            Table = table;
            FileName = fileName;
            Fields = fields;
            InitializeComponent();
            this.Text = PublicStrings.Strings.EXPORTDIAG_TITLE_TEXT;
            this._ExportProgressBox.Text = PublicStrings.Strings.EXPORTDIAG_PRGRSSBOX_TEXT;
            this._TotalRowsLabel.Text = string.Format(PublicStrings.Strings.EXPORTDIAG_TTLROWSLABEL_TEXT, table.Rows.Count);
            this._CancelButton.Text = PublicStrings.Strings.EXPORTDIAG_CANCELBUTTON_TEXT;
        }

        private List<ExportField> Fields
        {
            get
            {
                // With no field list given, every column is exported under its own name, in column
                // order.
                if (_Fields == null)
                {
                    _Fields = new List<ExportField>();

                    foreach (DataColumn col in Table.Columns)
                    {
                        _Fields.Add(new ExportField(col.ColumnName, col.ColumnName));
                    }
                }

                return _Fields;
            }

            set
            {
                _Fields = value;
            }
        }

        private string FileName { get; set; }

        private DataTable Table { get; set; }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                DateTime timeWhenStarted = DateTime.Now;

                Loggr.Debug("Export started: {0}", timeWhenStarted);

                // make sure file doesn't exist for writing
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }

                // Any exception here, including a duplicate DatabaseField key in WriteCsv, is
                // caught below, shown and logged, so the completion handler never sees an error.
                WriteCsv(Table, FileName);

                Loggr.Debug("Export completed: {0}", DateTime.Now);

                Log.LogDebug(PublicStrings.Strings.OPERATION_EXPORT_PERF_DATA, Logger.TraceFile.TraceStatus.Completed
                            , string.Format(PublicStrings.Strings.INFO_EXPORT_PERF_DATA_COMPLETE, FileName, DateTime.Now.Subtract(timeWhenStarted)));
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format(PublicStrings.Strings.ERROR_EXPORTPERFDATA_MSG, ex.Message), PublicStrings.Strings.ERROR_EXPORTPERFDATA_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                // log error    
                Log.LogError(PublicStrings.Strings.OPERATION_EXPORT_PERF_DATA, Logger.TraceFile.TraceStatus.Error, ex.Message);
                Loggr.Warning("Error exporting array data: {0}", ex.Message);
                Loggr.Debug("Stack: " + ex.StackTrace);
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Scales the percentage back to a row count, since WriteCsv sets Maximum to the row
            // count. With 1000 rows, row 250 reports 25, and 25 * 1000 / 100 gives 250.
            int progressPct = e.ProgressPercentage * progressBar1.Maximum / 100;

            // Reports arrive on pool threads in no order, so one can come after the completion
            // handler has closed the meter; it is dropped then.
            try
            {
                SetProgressBarValue(progressBar1, (pb) => pb.Value = progressPct);
            }
            catch (Exception) when (IsDisposed)
            {
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Only a cancel by the user removes the file. A failure caught in DoWork leaves the
            // file in place.
            if (UserCancelled)
            {
                // delete file
                try
                {
                    File.Delete(FileName);
                }
                catch
                {
                    MessageBox.Show(string.Format(PublicStrings.Strings.ERROR_EXPORTDATA_CANCELFILE_DLG_MSG, FileName), PublicStrings.Strings.ERROR_EXPORTDATA_CANCELFILE_DLG_TITLE, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }

            // close form
            Invoke(new MethodInvoker(Close));
        }

        private void CancelButtonClick(object sender, EventArgs e)
        {
            UserCancelled = true;

            // log the cancellation
            Log.LogDebug(PublicStrings.Strings.OPERATION_EXPORT_PERF_DATA, Logger.TraceFile.TraceStatus.Completed
                            , PublicStrings.Strings.INFO_EXPORT_PERF_DATA_CANCELLED);

            backgroundWorker1.CancelAsync();
        }

        /// <summary>
        /// Invoke is needed because this handler does not run on the UI thread.
        /// </summary>
        private void ExportDataMeter_Load(object sender, EventArgs e)
        {
            // Resets the shared flag so that a cancel from an earlier meter does not stop this
            // export.
            UserCancelled = false;

            // start background worker thread
            Thread thd = new Thread(() => backgroundWorker1.RunWorkerAsync());
            // RunWorkerAsync is called from a new thread that has no synchronization context, so
            // ProgressChanged and RunWorkerCompleted are raised on thread pool threads rather than
            // the UI thread.
            thd.Start();
        }

        private void SetControlPropertyValue(Control control, string propName, object propValue)
        {
            if (control.InvokeRequired)
            {
                SetControlValueCallback d = new SetControlValueCallback(SetControlPropertyValue);
                control.Invoke(d, new object[] { control, propName, propValue });
            }
            else
            {
                Type t = control.GetType();
                PropertyInfo[] props = t.GetProperties();
                foreach (PropertyInfo p in props)
                {
                    // Property names are compared ignoring case under the current culture, and
                    // every property that matches is set.
                    if (string.Equals(p.Name, propName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        p.SetValue(control, propValue, null);
                    }
                }
            }
        }

        private void SetProgressBarValue(ProgressBar control, Action<ProgressBar> action)
        {
            if (control.InvokeRequired)
            {
                // Marshals the action to the thread that owns the control and blocks until it has
                // run.
                control.Invoke(action, control);
            }
            else
            {
                action(control);
            }
        }

        private void WriteCsv(DataTable table, string fileName)
        {
            // Throws if two fields share a DatabaseField value. The header text for each column
            // comes from PresentationString.
            var headerMapping = Fields.ToDictionary(item => item.DatabaseField, item => item.PresentationString);
            // Columns are written in the order of the Fields list, not the table's column order.
            var headerOrder = Fields.ConvertAll((expFld) => expFld.DatabaseField);

            SetProgressBarValue(progressBar1, (pb) => pb.Maximum = table.Rows.Count);

            // Starts at DateTime's minimum value, so the first row written always sends a report.
            DateTime lastUpdate = new DateTime();
            var rowCallback = new DataExport.RowWritten((rowPosition) =>
                {
                    var now = DateTime.Now;

                    // Throttles reports to at most one per TIME_BTWN_PROGRESSBAR_UPDATES
                    // milliseconds, so a large table does not flood the UI thread.
                    if ((now - lastUpdate).TotalMilliseconds > TIME_BTWN_PROGRESSBAR_UPDATES)
                    {
                        backgroundWorker1.ReportProgress(rowPosition * 100 / table.Rows.Count);
                        lastUpdate = now;
                    }

                    // Returns false as soon as the user has pressed cancel; this is the only way
                    // the cancel reaches the CSV writer.
                    return !UserCancelled;
                });

            // Disposing the writer flushes and closes the file, whether the export finishes or is
            // stopped.
            using (var writer = new StreamWriter(fileName))
            {
                DataExport.Get().ToCSV(table, headerOrder, writer, headerMapping, PublicStrings.Strings.DECIMAL_FORMAT_DOUBLE_STANDARD, rowCallback);
            }
        }
    }
}
