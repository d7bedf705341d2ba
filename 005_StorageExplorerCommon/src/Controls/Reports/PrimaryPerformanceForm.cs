using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using StorageExplorer.Common.Controls.Reports.Accessory;
using StorageExplorer.Common.Controls.Reports.Charts;
using StorageExplorer.Common.Controls.Reports.Export;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings.Strings;

namespace StorageExplorer.Common.Controls.Reports
{
    /// <summary>
    /// The performance window of an array object: a time range, the scorecard of the range, the primary chart,
    /// a button for each secondary chart, and Export of the charted rows to a CSV file. Subclasses give the data:
    /// the chart table and its fill, the scorecard's columns, the charts and the fields to export.
    /// </summary>
    public abstract class PrimaryPerformanceForm : Form
    {
        /// <summary>The text form of the statistics tables' Host_Timestamp, as the performance collection writes it.</summary>
        private const string HOST_TIMESTAMP_FORMAT = "yyyyMMdd HH:mm";

        /// <summary>The most rows a chart shows; a fill with more keeps the latest.</summary>
        private const int MAX_CHART_POINTS = 500;

        private const string REPORT_NAME = "Chart";

        /// <summary>Set when the range holds too little data to chart; the tree then does not show the form.</summary>
        public bool _LimitedDataError;

        private readonly ComboBox _RangeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150 };
        private readonly Label _RangeLabel = new Label { AutoSize = true };
        private readonly ListView _Scorecard = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };
        private readonly ReportViewer _ChartViewer = new ReportViewer { Dock = DockStyle.Fill };
        private readonly FlowLayoutPanel _ButtonPanel = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
        private readonly string _ComponentLabel;

        protected PrimaryPerformanceForm(string db, string instanceName, string cxnString, string componentLabel, string objectName, string nodeLabel)
        {
            SQLConnction = cxnString;
            NodeLabel = nodeLabel;
            _ComponentLabel = componentLabel;
            PerformanceBindingSource = new BindingSource();

            Text = string.Format("{0} {1}", nodeLabel, PublicStrings.PERFFORM_TITLE);
            Size = new Size(800, 600);

            var header = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            header.Controls.Add(new Label { AutoSize = true, Text = PublicStrings.PERFFORM_TYPE_LABEL + ": " + componentLabel });
            header.Controls.Add(new Label { AutoSize = true, Text = PublicStrings.PERFFORM_DB_TARGET_LABEL + ": " + objectName + " (" + instanceName + ", " + db + ")" });
            header.Controls.Add(new Label { AutoSize = true, Text = PublicStrings.LABEL_DATE_RANGE_TEXT });
            header.Controls.Add(_RangeBox);
            header.Controls.Add(_RangeLabel);

            var scorecardBox = new GroupBox { Dock = DockStyle.Top, Height = 70, Text = PublicStrings.BOX_PERF_SCORECARD };
            scorecardBox.Controls.Add(_Scorecard);

            var exportButton = new Button { AutoSize = true, Text = PublicStrings.BUTTON_EXPORTDATA_TEXT };
            exportButton.Click += (sender, e) => ExportData(DataTable, FieldsForDataExport, NodeLabel);
            _ButtonPanel.Controls.Add(exportButton);

            Controls.Add(_ChartViewer);
            Controls.Add(scorecardBox);
            Controls.Add(header);
            Controls.Add(_ButtonPanel);

            _RangeBox.Items.AddRange(TimeRange.All);
            _RangeBox.SelectedIndex = 1;
            SetRange((TimeRange)_RangeBox.SelectedItem);
            _RangeBox.SelectedIndexChanged += (sender, e) =>
            {
                SetRange((TimeRange)_RangeBox.SelectedItem);
                UpdatePerformanceForm();
            };
        }

        #region Given by the subclasses

        internal abstract ChartDisplayInformation PrimaryChartDisplayInfo { get; }

        protected abstract List<ExportField> FieldsForDataExport { get; }

        /// <summary>The table that the primary chart shows and Export writes.</summary>
        protected abstract DataTable DataTable { get; }

        /// <summary>The name of that table in its data set.</summary>
        protected abstract string DataTableName { get; }

        protected abstract IPerformanceDataProvider ScorecardDataProvider { get; }

        protected abstract ReportDataSource GetReportDataSource();

        /// <summary>Fills DataTable with the rows of the object for the range.</summary>
        protected abstract void UpdateChartDataTable();

        #endregion

        /// <summary>The rows that the primary chart and the secondary charts of its table show.</summary>
        protected BindingSource PerformanceBindingSource { get; set; }

        /// <summary>Start and end of the range, in the form of the statistics tables' Host_Timestamp.</summary>
        protected string BeginRange { get; private set; }

        protected string EndRange { get; private set; }

        protected string NodeLabel { get; private set; }

        /// <summary>The connection string of the StorageExplorer database.</summary>
        protected string SQLConnction { get; private set; }

        protected SqlParameter SQLParamBeginRange
        {
            get { return new SqlParameter(PrivateStrings.SQL_PARAM_BEGINRANGE, SqlDbType.NVarChar); }
        }

        protected SqlParameter SQLParamEndRange
        {
            get { return new SqlParameter(PrivateStrings.SQL_PARAM_ENDRANGE, SqlDbType.NVarChar); }
        }

        /// <summary>
        /// Reads the range anew: the chart table, then (with at least two rows) the scorecard and the chart; with
        /// fewer, the no-data message, and _LimitedDataError is set.
        /// </summary>
        public void UpdatePerformanceForm()
        {
            UpdateChartDataTable();
            _LimitedDataError = DataTable.Rows.Count < 2;
            if (_LimitedDataError)
            {
                MessageBox.Show(DataTable.Rows.Count == 0 ? PublicStrings.ERROR_NO_DATA_PRESENT : PublicStrings.ERROR_NOT_ENOUGH_DATA_PRESENT,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            IPerformanceDataProvider scorecard = ScorecardDataProvider;
            _Scorecard.Clear();
            foreach (string header in scorecard.Headers)
            {
                _Scorecard.Columns.Add(header, -2);
            }
            _Scorecard.Items.Add(new ListViewItem(scorecard.GatherFields().Select(item => item.Result()).ToArray()));

            PrimaryChartDisplayInfo.DataTableName = DataTableName;
            ShowChart(_ChartViewer, DataTable, GetReportDataSource(), PrimaryChartDisplayInfo);
        }

        protected void AddButtonForSecondaryChart(string text, EventHandler handler)
        {
            var button = new Button { AutoSize = true, Text = text };
            button.Click += handler;
            _ButtonPanel.Controls.Add(button);
            _ButtonPanel.Controls.SetChildIndex(button, _ButtonPanel.Controls.Count - 2);
        }

        /// <summary>A secondary chart of the form's own table.</summary>
        protected void DisplaySecondaryChart(ChartDisplayInformation chartInfo, string title)
        {
            chartInfo.DataTableName = DataTableName;
            DisplaySecondaryChart(DataTable, GetReportDataSource(), chartInfo, title, _ComponentLabel, NodeLabel, FieldsForDataExport);
        }

        /// <summary>A secondary chart of the table given, in its own window with Export of that table.</summary>
        protected void DisplaySecondaryChart(DataTable table, ReportDataSource dataSource, ChartDisplayInformation chartInfo, string title,
            string componentLabel, string nodeLabel, List<ExportField> fields)
        {
            var chartForm = new Form { Text = title, Size = new Size(700, 450), Owner = this };
            var viewer = new ReportViewer { Dock = DockStyle.Fill };
            var exportButton = new Button { AutoSize = true, Text = PublicStrings.BUTTON_EXPORTDATA_TEXT };
            exportButton.Click += (sender, e) => ExportData(table, fields, string.Format("{0}_{1}", componentLabel, nodeLabel));
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(exportButton);
            chartForm.Controls.Add(viewer);
            chartForm.Controls.Add(buttons);
            ShowChart(viewer, table, dataSource, chartInfo);
            chartForm.Show();
        }

        /// <summary>Keeps the latest rows a chart can show, and says so when there were more.</summary>
        protected void TrimChartDataTable(DataTable table)
        {
            if (table.Rows.Count <= MAX_CHART_POINTS)
            {
                return;
            }
            while (table.Rows.Count > MAX_CHART_POINTS)
            {
                table.Rows.RemoveAt(0);
            }
            table.AcceptChanges();
            MessageBox.Show(PublicStrings.CHART_MSG_MAX_PTS_REACHED, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SetRange(TimeRange range)
        {
            DateTime now = DateTime.Now;
            DateTime begin = range.Length.HasValue ? now - range.Length.Value : DateTime.MinValue;
            BeginRange = begin.ToString(HOST_TIMESTAMP_FORMAT);
            EndRange = (range.Length.HasValue ? now : DateTime.MaxValue).ToString(HOST_TIMESTAMP_FORMAT);
            _RangeLabel.Text = range.Length.HasValue
                ? string.Format(PublicStrings.GENERALPERFORM_RANGE_TOFROM, begin.ToString(PublicStrings.GENERALPERFORM_RANGE_DATEFORMAT),
                    now.ToString(PublicStrings.GENERALPERFORM_RANGE_DATEFORMAT))
                : PublicStrings.GENERALPERFORM_RANGE_ALLDATA;
        }

        /// <summary>The chart's report, generated for the table's data set, shown with the data source.</summary>
        private static void ShowChart(ReportViewer viewer, DataTable table, ReportDataSource dataSource, ChartDisplayInformation chartInfo)
        {
            Stream report = new RDLCEngine().GetReportStream(table.DataSet, REPORT_NAME, dataSource.Name, chartInfo);
            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(dataSource);
            viewer.LocalReport.LoadReportDefinition(report);
            viewer.RefreshReport();
        }

        /// <summary>Export: the fields and file chosen, then the rows written in the background.</summary>
        private void ExportData(DataTable table, List<ExportField> fields, string label)
        {
            string fileName = string.Format(PublicStrings.GENERALPERFORM_EXPORT_FILENAME_FORMAT,
                label + "_" + DateTime.Now.ToString(PublicStrings.GENERALPERFORM_EXPORT_FILENAME_DATETIME));
            var defaultFile = new FileInfo(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments),
                string.Concat(fileName.Split(Path.GetInvalidFileNameChars()))));
            using (var dialog = new ExportDataDialog(fields, defaultFile))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                using (var meter = new ExportDataMeter(table, dialog.SelectedFileName, dialog.GetSelectedFields()))
                {
                    meter.ShowDialog(this);
                }
            }
        }
    }
}
