/*
 * Shows performance charts, a scorecard and data export for one volume, picked by its WWN, over
 * the time range held by the base form. The constructor binds PerformanceBindingSource to
 * DataTable1 of a dataset created on first use. UpdateChartDataTable refills that same table
 * through a table adapter, and GetReportDataSource hands the binding source to the report under a
 * fixed name. The chart layouts are static and built once, then shared by every form of this type.
 * Scorecard values come from a stored procedure reached through a static delegate that casts its
 * argument back to the form.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing;

using Microsoft.Reporting.WinForms;

using StorageExplorer.Common.Controls.Reports.Accessory;
using StorageExplorer.Common.Controls.Reports.Charts;
using StorageExplorer.Common.Controls.Reports.Export;
using StorageExplorer.Common.Controls.Reports.Volume;
using StorageExplorer.Common.Controls.Reports.Volume.VolumePerformanceDataTableAdapters;

using Storage.Terms.Resources;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings.Strings;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;
using StorageExplorer.Common.Controls.Reports.Backend;

using System.Data;

namespace StorageExplorer.Common.Controls.Reports.Volume {

    /// <summary>
    /// Volume-specific form: it supplies the dataset, adapter, chart layouts, scorecard columns and
    /// export columns that the base performance form draws on.
    /// </summary>
    internal class PrimaryVolPerfForm : PrimaryPerformanceForm {
        
        #region Constans

        /// <summary>
        /// GetReportDataSource registers the binding source under this name, and the report viewer
        /// finds data sources by name, so it has to match the data set name the report uses.
        /// </summary>
        private const string REPORT_DATA_SOURCE_NAME = "VolumePerformanceData_DataTable1";

        #endregion Constants

        #region Private Fields

        /// <summary>
        /// Static, so one layout object per chart is shared by all forms; each is built on first
        /// read of its property below and then reused as is.
        /// </summary>
        private static StaticChartDisplayInformation _PrimaryVolChartInfo;
        private static StaticChartDisplayInformation _ReadCacheHitChartInfo;
        private static StaticChartDisplayInformation _ReadWriteOPSChartInfo;
        private static StaticChartDisplayInformation _ReadWriteThroughputChartInfo;

        /// <summary>
        /// One dataset per form, created on first access to VolDataSet, which the constructor
        /// already triggers.
        /// </summary>
        private VolumePerformanceData _VolDataSet;
        /// <summary>
        /// Created on first access with this form's connection string; kept for the life of the
        /// form so repeated fills reuse it.
        /// </summary>
        private VolumePerformanceDataTableAdapters.DataTable1TableAdapter _VolTableAdapter;

        /// <summary>
        /// Cached per form by ScorecardDataProvider, because the provider is bound to this
        /// instance.
        /// </summary>
        private ScorecardColumnCollectionInstance _ScorecardDataProvider;

        #endregion

        /// <summary>
        /// The base gets the localized term for "volume" as the object type and volName as the
        /// object's name, while the WWN alone selects the data in both queries.
        /// </summary>
        public PrimaryVolPerfForm(string wwn, string volName, string cxnString, string db, string instanceName, string nodeLabel)
            : base(db, instanceName, cxnString, Storage.Terms.Properties.Resources.TERM_VOLUME_CAPTLZD, volName, nodeLabel) {

            // Stored before any query can run, because both the adapter fill and the stored
            // procedure read it.
            VolumeWWN = wwn;

            // DataMember names the table inside the dataset, so once DataSource is set the binding
            // source lists the rows of DataTable1 rather than the dataset's tables.
            PerformanceBindingSource.DataMember = "DataTable1";
            PerformanceBindingSource.DataSource = VolDataSet;

            // Each button opens one secondary chart; the primary read/write IOPS chart needs no
            // button.
            this.AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_RW_OPS, RWOpsButton_Click);
            this.AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_R_CACHE_HITS, ReadCacheButtonClick);
            this.AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_RW_THRGHPUT, ReadWriteThroughputButton_Click);

        } //end constructor

        #region Embedded report types

        /// <summary>
        /// Built on the first read, then returned as the same object every time; internal so other
        /// report code can reach the volume IOPS layout.
        /// </summary>
        internal static StaticChartDisplayInformation PrimaryVolChartInfo {
            get {
                if(_PrimaryVolChartInfo == null) {
                    _PrimaryVolChartInfo = new StaticChartDisplayInformation {
                        AxisLabel = PublicStrings.CHART_AXIS_IOPS,
                        Caption = PublicStrings.CHART_CAPTION_R_W_IOPS,
                    };
                    // Solid, dashed and dotted lines, together with blue, red and green, keep the
                    // three series apart.
                    var readData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Blue,
                            Style = ChartLineStyle.Solid,
                            Label = PublicStrings.CHART_FLD_READIOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_READ_PHY_IOPS,
                        };
                    var writeData   =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Red,
                            Style = ChartLineStyle.Dashed,
                            Label = PublicStrings.CHART_FLD_WRITEIOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_WRITE_IOPS,
                        };
                    // Combined IOPS is read from its own database field; it is not added up here
                    // from the read and write series.
                    var combinedData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Green,
                            Style = ChartLineStyle.Dotted,
                            Label = PublicStrings.CHART_FLD_RW_IOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_COMBINED_PHY_IOPS,
                        };
                    (_PrimaryVolChartInfo as StaticChartDisplayInformation).
                        addField(readData).
                        addField(writeData).
                        addField(combinedData);
                }
                return _PrimaryVolChartInfo;
            }
        } //end property PrimaryVolChartInfo

        #region Override members

        /// <summary>
        /// The list is static and shared, so a caller that changes it changes the export of every
        /// volume form.
        /// </summary>
        protected override List<ExportField> FieldsForDataExport {
            get {
                return VolumePerfDataExportFields;
            }
        }

        #endregion Override members

        /// <summary>
        /// Percentage axis with a single series, shown from ReadCacheButtonClick.
        /// </summary>
        private static StaticChartDisplayInformation ReadCacheHitChartInfo {
            get {
                if(_ReadCacheHitChartInfo == null) {
                    _ReadCacheHitChartInfo = new StaticChartDisplayInformation {
                        AxisLabel = PublicStrings.CHART_UNITS_PERCENT,
                        Caption = PublicStrings.CHART_CAPTION_READCCHEHIT_PRCNTG_PHYS,
                    };

                    // The series plots the read cache hit percentage field; the label resource
                    // only names the line in the legend.
                    var readData =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Blue,
                            Style = ChartLineStyle.Solid,
                            Label = PublicStrings.CHART_FLD_READOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_READ_CACHEHIT_PERCENTAGE,
                        }
                        ;

                    (_ReadCacheHitChartInfo as StaticChartDisplayInformation).
                        addField(readData);
                }
                return _ReadCacheHitChartInfo;
            }
        } //end property ReadCacheHitChartInfo

        /// <summary>
        /// Plots the per-sample delta fields for read and write operations, not running totals.
        /// </summary>
        private static StaticChartDisplayInformation ReadWriteOPSChartInfo {
            get {
                if(_ReadWriteOPSChartInfo == null) {
                    _ReadWriteOPSChartInfo = new StaticChartDisplayInformation {
                        AxisLabel = PublicStrings.CHART_UNITS_OPS,
                        Caption = PublicStrings.CHART_CAPTION_R_W_OPS,
                    };

                    var readData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Blue,
                            Style = ChartLineStyle.Solid,
                            Label = PublicStrings.CHART_FLD_READOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_READ_OPS_DELTA,
                        }
                        ;

                    var writeData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Red,
                            Style = ChartLineStyle.Dashed,
                            Label = PublicStrings.CHART_FLD_WRITEOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_WRITE_OPS_DELTA,
                        }
                        ;

                    (_ReadWriteOPSChartInfo as StaticChartDisplayInformation).
                        addField(readData).
                        addField(writeData);
                }
                return _ReadWriteOPSChartInfo;
            }
        } //end property ReadWriteOPSChartInfo

        /// <summary>
        /// The axis unit comes from the shared terms resources, so the values in the throughput
        /// fields are shown as kilobytes per second.
        /// </summary>
        private static StaticChartDisplayInformation ReadWriteThroughputChartInfo {
            get {
                if(_ReadWriteThroughputChartInfo == null) {
                    _ReadWriteThroughputChartInfo = new StaticChartDisplayInformation {
                        AxisLabel = Storage.Terms.Properties.Resources.UNITS_KILOBYTES_PER_SEC,
                        Caption = PublicStrings.CHART_CAPTION_R_W_THRGHPUT,
                    };

                    var readData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Blue,
                            Style = ChartLineStyle.Solid,
                            Label = PublicStrings.CHART_FLD_READOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_READ_THROUGHPUT,
                        }
                        ;

                    var writeData    =
                        new FieldDisplayInformation {
                            Color = System.Drawing.Color.Red,
                            Style = ChartLineStyle.Dashed,
                            Label = PublicStrings.CHART_FLD_WRITEOPS,
                            DBField = DatabaseStrings.VOLPERFFLD_WRITE_THROUGHPUT,
                        }
                        ;

                    (_ReadWriteThroughputChartInfo as StaticChartDisplayInformation).
                        addField(readData).
                        addField(writeData);
                }
                return _ReadWriteThroughputChartInfo;
            }
        } //end property ReadWriteThroughputChartInfo

        #endregion Embedded report types

        #region Report Access Properties

        /// <summary>
        /// IncludeSchema keeps the full typed schema when the dataset is serialized; the name is
        /// fixed no matter which volume is shown.
        /// </summary>
        private VolumePerformanceData VolDataSet {
            get {
                if(_VolDataSet == null) {
                    _VolDataSet = new VolumePerformanceData {
                        DataSetName = "VolumePerformanceData",
                        SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema,
                    };
                }
                return _VolDataSet;
            }
        }

        /// <summary>
        /// ClearBeforeFill makes every Fill empty DataTable1 first, so after the range changes from
        /// one day to one week the table holds only the week's rows rather than both sets.
        /// </summary>
        private VolumePerformanceDataTableAdapters.DataTable1TableAdapter VolTableAdapter {
            get {
                if(_VolTableAdapter == null) {
                    _VolTableAdapter = new VolumePerformanceDataTableAdapters.DataTable1TableAdapter {
                        Connection = { ConnectionString = SQLConnction },
                        ClearBeforeFill = true,
                    };
                }
                return _VolTableAdapter;
            }
        }

        #endregion Report Access Properties

        /// <summary>
        /// Defined once for all forms; ReadDataFromDatabase is passed as a static method, so each
        /// call has to be given the form whose volume and range to query. Each column unboxes its
        /// field as double, so every result field must come back as a non-null SQL float; an int or
        /// DBNull value throws InvalidCastException.
        /// </summary>
        private static readonly ScorecardColumnCollection SCORECARD_COLUMNS =
            new ScorecardColumnCollection(ReadDataFromDatabase) { }.
                addColumn(
                    PublicStrings.SCORECARD_READIOS,
                    reader => ((double) reader[PrivateStrings.RSLT_FIELD_READIOPS]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_WRITEIOS,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_WRITEIOPS]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_COMBINEDIOS,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_CMBND_IOPS]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_READ_THRGHPUT,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_READ_THRGH_PUT]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_WRITE_THRGHPUT,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_WRITE_THRGHPUT]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_READCCHEHIT_PCNTG,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_READ_CACHEHIT]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_READ_RSPNSETIME,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_READ_RESPONSE]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ).
                addColumn(
                    PublicStrings.SCORECARD_WRITERSPNSETIME,
                    reader => ((double)reader[PrivateStrings.RSLT_FIELD_WRITE_RESPONSE]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
                ); //end ScorecardColumnCollection initialization
        /// <summary>
        /// Made on first read and cached; it pairs the shared column list with this form, and the
        /// static reader method relies on the object it receives being a PrimaryVolPerfForm.
        /// </summary>
        protected override IPerformanceDataProvider ScorecardDataProvider {
            get {
                return _ScorecardDataProvider ?? (_ScorecardDataProvider = new ScorecardColumnCollectionInstance(SCORECARD_COLUMNS, this));
            }
        } //end ScorecardDataProvider query

        /// <summary>
        /// A new wrapper on each call, but it always points at the same binding source, so the
        /// report sees the latest fill without rebinding.
        /// </summary>
        protected override ReportDataSource GetReportDataSource() {
            return new ReportDataSource {
                Name = REPORT_DATA_SOURCE_NAME,
                Value = PerformanceBindingSource,
            };
        } //end method GetReportDataSource

        /// <summary>
        /// Set only in the constructor and not exposed, so a form always shows one volume.
        /// </summary>
        private string VolumeWWN { get; set; }

        /// <summary>
        /// Returns the shared static layout, so every volume form draws the same three IOPS series.
        /// </summary>
        internal override ChartDisplayInformation PrimaryChartDisplayInfo {
            get {
                return PrimaryVolChartInfo;
            }
        }

        /// <summary>
        /// The same table object that UpdateChartDataTable fills and the binding source lists, so
        /// the chart, report and export stay in step.
        /// </summary>
        protected override DataTable DataTable {
            get {
                return VolDataSet.DataTable1;
            }
        }

        protected override string DataTableName {
            get {
                return PrivateStrings.CHART_DATASET_NAME_VOL;
            }
        }

        /// <summary>
        /// The adapter's query takes the WWN, then the start, then the end of the range; because
        /// the table is cleared first, an empty range leaves DataTable1 with no rows rather than
        /// with stale ones.
        /// </summary>
        protected override void UpdateChartDataTable() {
            var table = VolDataSet.DataTable1;

            VolTableAdapter.Fill(
                table,
                VolumeWWN,
                BeginRange,
                EndRange
            );
        } //end method UpdateChartDatatable

        #region Query and scorecard column locator

        /// <summary>
        /// Adapts the static delegate that the shared scorecard columns need; if source is any type
        /// other than PrimaryVolPerfForm, the cast throws.
        /// </summary>
        private static SqlDataReader ReadDataFromDatabase(object source) {
            var instance = (PrimaryVolPerfForm)source;
            return instance.ReadDataFromDatabase();
        }

        private SqlDataReader ReadDataFromDatabase() {
            // Declared as VarChar with no size given.
            var volWwnParam = new SqlParameter(PrivateStrings.SQL_PARAM_VOLWWN, SqlDbType.VarChar);
            // The begin and end parameter objects come from the base form; their values are set
            // again on every call, so each query uses the range current at that moment.
            var startParam = SQLParamBeginRange;
            var endParam = SQLParamEndRange;

            volWwnParam.Value = VolumeWWN;
            startParam.Value = BeginRange;
            endParam.Value = EndRange;

            // The parameters go in the order volume WWN, range start, range end, and the reader
            // that comes back feeds the scorecard column lambdas above.
            var retReader =
                DataAccess.ExecuteStoredProcedure(
                        PrivateStrings.STOREDPROCNAME_VOL_STATS,
                        volWwnParam,
                        startParam,
                        endParam
                    );

            return retReader;
        } //end method ReadDataFromDatabase

        #endregion Query and scrorecard column locator

        #region Event Handlers

        /// <summary>
        /// NodeLabel fills the placeholder in the title resource, so the chart title names the node
        /// that was picked in the tree.
        /// </summary>
        private void ReadCacheButtonClick(object sender, EventArgs e) {
            this.DisplaySecondaryChart(
                    ReadCacheHitChartInfo,
                    string.Format(PublicStrings.VOLPERFFORM_R_CACHEHIT_PCNTG_TITLE, NodeLabel)
                );
        } //end method ReadCacheButtonClick

        /// <summary>
        /// Same pattern as the cache-hit handler, with the throughput layout and title.
        /// </summary>
        private void ReadWriteThroughputButton_Click(object sender, EventArgs e) {
            this.DisplaySecondaryChart(
                    ReadWriteThroughputChartInfo,
                    string.Format(PublicStrings.VOLPERFFORM_R_W_THROUGHPUT_TITLE, NodeLabel)
                );
        } //end method ReadWriteThroughputButton_Click

        /// <summary>
        /// Same pattern again, using the per-sample read/write operations layout.
        /// </summary>
        private void RWOpsButton_Click(object sender, EventArgs e) {
            this.DisplaySecondaryChart(
                    ReadWriteOPSChartInfo,
                    string.Format(PublicStrings.VOLPERFFORM_R_W_OPS_TITLE, NodeLabel)
                );
        } //end method RWOpsButton_Click

        #endregion Event Handlers

        /// <summary>
        /// Each entry pairs a raw result column name with its localized header; a column name that
        /// isn't in the query result can't be matched to data, so the names have to follow the
        /// stored data's column names exactly.
        /// </summary>
        private static readonly List<ExportField> VolumePerfDataExportFields =
            new List<ExportField> {
                new ExportField("host_timestamp", PublicStrings.DATAXPORT_TIMESTAMP),
                new ExportField("volume_wwn", PublicStrings.DATAXPORT_VOLUME_WWN),
                new ExportField("volume_label", PublicStrings.DATAXPORT_VOLUME_LABEL),
                new ExportField("v_read_phy_iops", PublicStrings.DATAXPORT_READ_IO_S),
                new ExportField("v_write_iops", PublicStrings.DATAXPORT_WRITE_IO_S),
                new ExportField("v_combined_phy_iops", PublicStrings.DATAXPORT_CMBND_RW_IO_S),
                new ExportField("v_read_throughput", PublicStrings.DATAXPORT_READ_THRGHPUT),
                new ExportField("v_write_throughput", PublicStrings.DATAXPORT_WRITE_THRGHPUT),
                new ExportField("v_read_cachehit_percentage", PublicStrings.DATAXPORT_READ_CACHEHIT_PCNTGE),
                new ExportField("v_read_response_time", PublicStrings.DATAXPORT_READ_RESPONSE_TIME),
                new ExportField("v_write_response_time", PublicStrings.DATAXPORT_WRITE_RESPONSE_TIME),
            };
    } //end class PrimaryVolPerfForm
} //end namespace StorageExplorer.Common.Controls.Reports.Volume
