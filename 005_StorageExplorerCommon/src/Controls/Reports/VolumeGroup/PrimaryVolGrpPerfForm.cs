/*
 * Shows read/write IOPS and throughput for one volume group, chosen by its WWN, over the base
 * form's BeginRange to EndRange window, with extra drive-level charts. The overrides give the base
 * form the volume group table, its report data source, the primary chart layout and the export
 * columns. Scorecard values come from a stored procedure reader. The drive buttons refill a
 * separate drive table and pass it, with a drive chart layout, to DisplaySecondaryChart. Chart
 * layouts are static, built once and shared by every instance, while data sets, adapters and
 * binding sources are built lazily for each form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using StorageExplorer.Common.Controls.Reports.Charts;
using StorageExplorer.Common.Controls.Reports.Export;
using StorageExplorer.Common.Controls.Reports.Scorecard;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using Storage.Terms.Resources;
using Storage.Terms.Properties;

namespace StorageExplorer.Common.Controls.Reports.VolumeGroup
{
	using PrivateStrings = global::StorageExplorer.Common.Resources.PrivateStrings.Resources;
	using PublicStrings = global::StorageExplorer.Common.Resources.PublicStrings.Strings;
	using Resources = global::Storage.Terms.Properties.Resources;

	////////////////////////////////////////////////////////////////////////////////
	/// 
	/// Class: PrimaryVolGrpPerfForm
	/// Purpose: 
	///  Subclass of PrimaryPerformanceForm. This form displays a primary controller's 
	///  volume group performance data, as well as secondary charts displaying drive performance, 
	///  for any or all disk drives in that volume group, and the volume group's read/write throughput.
	/// 
	////////////////////////////////////////////////////////////////////////////////
	internal class PrimaryVolGrpPerfForm
		: PrimaryPerformanceForm
	{

		#region CONSTANTS

		/// <summary>
		/// Export columns for both drive secondary charts. Each entry maps a drive result column
		/// name to the header text used when exporting, and both drive click handlers pass this
		/// list to DisplaySecondaryChart.
		/// </summary>
		private static readonly List<ExportField> DrivePerfDataExportFields = new List<ExportField>(
			new [] {
				new ExportField("host_timestamp", PublicStrings.DATAXPORT_TIMESTAMP),
				new ExportField("drive_sn", PublicStrings.DATAXPORT_DRIVE_SERIALNUM),
				new ExportField("slot_number", PublicStrings.DATAXPORT_DRIVE_SLOTNUM),
				new ExportField("tray_number", PublicStrings.DATAXPORT_DRIVE_TRAYNUM),
				new ExportField("drawer_number", PublicStrings.DATAXPORT_DRIVE_DRAWERNUM),
				new ExportField("volumegroup_label", PublicStrings.DATAXPORT_VOLGRP_LABEL),
				new ExportField("volumegroup_wwn", PublicStrings.DATAXPORT_VOLGRP_WWN),
				new ExportField("d_combined_iops", PublicStrings.DATAXPORT_DRIVE_IO_S),
				new ExportField("d_combined_response_time", PublicStrings.DATAXPORT_DRIVE_RESPONSE_TIME)
			}
		);

		/// <summary>
		/// Export columns for the primary volume group chart, returned through FieldsForDataExport.
		/// They name the same timestamp, label and WWN columns as the drive list, plus the volume
		/// group IOPS and throughput columns.
		/// </summary>
		private static readonly List<ExportField> VolGrpPerfDataExportFields = new List<ExportField>(
			new [] {
				new ExportField("host_timestamp", PublicStrings.DATAXPORT_TIMESTAMP),
				new ExportField("volumegroup_label", PublicStrings.DATAXPORT_VOLGRP_LABEL),
				new ExportField("volumegroup_wwn", PublicStrings.DATAXPORT_VOLGRP_WWN),
				new ExportField("vg_read_phy_iops", PublicStrings.DATAXPORT_VOLGRP_READ_IOS),
				new ExportField("vg_write_iops", PublicStrings.DATAXPORT_VOLGRP_WRITE_IOS),
				new ExportField("vg_combined_phy_iops", PublicStrings.DATAXPORT_VOLGRP_CMBND_RW_IOS),
				new ExportField("vg_read_throughput", PublicStrings.DATAXPORT_VOLGRP_READ_THRGHPUT),
				new ExportField("vg_write_throughput", PublicStrings.DATAXPORT_VOLGRP_WRITE_THRGHPUT)
			}
		);

		/// <summary>
		/// Each column passes the static ReadDataFromVolGrpDatabase as its data fetch and a lambda
		/// that casts one reader field to double and formats it. ScorecardDataProvider binds this
		/// shared set to a specific form instance, which the static fetch then casts back to this
		/// type.
		/// </summary>
		private static readonly ScorecardColumnCollection SCORECARD_COLUMNS = new ScorecardColumnCollection()
			.addColumn(PublicStrings.SCORECARD_READIOS, ReadDataFromVolGrpDatabase,
				reader => ((double) reader[PrivateStrings.RSLT_FIELD_READIOPS]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
			)
			.addColumn(PublicStrings.SCORECARD_WRITEIOS, ReadDataFromVolGrpDatabase,
				reader => ((double) reader[PrivateStrings.RSLT_FIELD_WRITEIOPS]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
			)
			.addColumn(PublicStrings.SCORECARD_READ_THRGHPUT, ReadDataFromVolGrpDatabase,
				reader => ((double) reader[PrivateStrings.RSLT_FIELD_READ_THRGH_PUT]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
			)
			.addColumn(PublicStrings.SCORECARD_WRITE_THRGHPUT, ReadDataFromVolGrpDatabase,
				reader => ((double) reader[PrivateStrings.RSLT_FIELD_WRITE_THRGHPUT]).ToString(PublicStrings.DECIMAL_FORMAT_IOPS)
			)
		;

		#endregion

		#region STATIC MEMBER DATA

		/// <summary>
		/// Chart layouts cached for the whole type. Each is built on the first read of its property
		/// and then returned as the same object to every form.
		/// </summary>
		private static DynamicChartDisplayInformation _DriveIopsChartInfo;
		private static DynamicChartDisplayInformation _DriveResponseTimeChartInfo;
		private static StaticChartDisplayInformation _PrimaryVolGrpChartInfo;
		private static StaticChartDisplayInformation _ReadWriteThroughputChartInfo;

		#endregion

		#region INSTANCE MEMBER DATA

    /// <summary>
    /// Backing fields for the lazily created properties below; each stays null until its property
    /// is first read.
    /// </summary>
    private BindingSource _DriveBindingSource;
    private DriveData _DriveDataSet;
    private DriveDataTableAdapters.DataTable1TableAdapter _DriveDataTableAdapter;
    private ScorecardColumnCollectionInstance _ScorecardFields;
    private VGDataSet _VGDataSet;
    private BindingSource _vGDataTableBindingSource;
    private VGDataSetTableAdapters.VGTableAdapter _vGTableAdapter;

		#endregion

		#region CONSTRUCTORS
		/// <summary>
		///  Constructor for this class.
		/// </summary>
		/// <param name="wwn">The unique WWN of the volume group to display information about.</param>
		/// <param name="db">The database containing the volume group's stats.</param>
		/// <param name="volGrpName">The volume group's name.</param>
		public PrimaryVolGrpPerfForm(string wwn, string cxnString, string db, string instanceName, string volGrpName, string componentLabel, string nodeLabel)
		  : base(db, instanceName, cxnString, componentLabel, volGrpName, nodeLabel) {

			// Set first, because every later fill and stored procedure call passes this WWN as the
			// volume group filter.
			VolumeGroupWWN = wwn;
			// Reading VGDataTableBindingSource also creates VGDataSet, so the binding source and
			// the DataTable override refer to the same VGDataTable.
			PerformanceBindingSource = VGDataTableBindingSource;

			// Each button opens a secondary chart through its handler; the two drive handlers
			// requery drive data on every click.
			AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_DRIVE_RSPNSE_TIME, DriveResponse_Click);
			AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_DRIVE_IOPS, CombinedDriveIOPs_click);
			AddButtonForSecondaryChart(PublicStrings.PERFFORM_BUTTON_RW_THRGHPUT, ReadWriteThroughputButton_Click);
		}
		#endregion


		#region PRIVATE INSTANCE PROPERTIES

		private string VolumeGroupWWN { get; set; }

		#endregion

		#region PRIVATE STATIC CHART CONFIGURATIONS
		/// <summary>
		/// The base form reads this list when exporting the primary chart's data.
		/// </summary>
		protected override List<ExportField> FieldsForDataExport {
			get {
				return VolGrpPerfDataExportFields;
			}
		}

		/// <summary>
		/// Primary chart layout: read, write and combined IOPS from the volume group table, drawn
		/// blue solid, red dashed and green dotted, on an IOPS axis.
		/// </summary>
		internal static StaticChartDisplayInformation PrimaryVolGrpChartInfo {
			get {
				if (_PrimaryVolGrpChartInfo == null) {
					_PrimaryVolGrpChartInfo = new StaticChartDisplayInformation {
						AxisLabel = PublicStrings.CHART_AXIS_IOPS,
						Caption = PublicStrings.CHART_CAPTION_R_W_IOPS,
					};
					_PrimaryVolGrpChartInfo
						.addField(new FieldDisplayInformation {
							Color = Color.Blue,
							Style = ChartLineStyle.Solid,
							Label = PublicStrings.CHART_FLD_READIOPS,
							DBField = DatabaseStrings.VOLGRPPERFFLD_READ_PHY_IOPS,
						})
						.addField(new FieldDisplayInformation {
							Color = Color.Red,
							Style = ChartLineStyle.Dashed,
							Label = PublicStrings.CHART_FLD_WRITEIOPS,
							DBField = DatabaseStrings.VOLGRPPERFFLD_WRITE_IOPS,
						})
						.addField(new FieldDisplayInformation {
							Color = Color.Green,
							Style = ChartLineStyle.Dotted,
							Label = PublicStrings.CHART_FLD_RW_IOPS,
							DBField = DatabaseStrings.VOLGRPPERFFLD_COMBINED_PHY_IOPS,
						});
				}

				return _PrimaryVolGrpChartInfo;
			}
		}

		/// <summary>
		/// Drive IOPS layout: rows are matched on the drive serial number field and the combined
		/// IOPS column is plotted. The tray, drawer and slot label pieces are added in that order,
		/// each taken from its own table field.
		/// </summary>
		static DynamicChartDisplayInformation DriveIopsChartInfo {
			get {
				if (_DriveIopsChartInfo == null) {
					_DriveIopsChartInfo = new DriveChartDisplayInformation {
						AxisLabel = PublicStrings.CHART_AXIS_IOPS,
						Caption = PublicStrings.CHART_CAPTION_DRIVE_IOPS,
						DBFieldToMatch = DatabaseStrings.FIELD_DRIVE_SN,
						DBValueField = DatabaseStrings.DRVPERFFLD_COMBINED_IOPS,
						DataTableName = PrivateStrings.CHART_DATASET_NAME_DRIVE,
					};
					_DriveIopsChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_TRAY_CAPTLZD,
							DBField = DatabaseStrings.FIELD_TRAY_NUMBER
						});
					_DriveIopsChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_DRAWER_CAPTLZD,
							DBField = DatabaseStrings.FIELD_DRAWERNUM
						});
					_DriveIopsChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_TRAYSLOT_CAPTLZD,
							DBField = DatabaseStrings.FIELD_SLOTNUM
						});
				}
				return _DriveIopsChartInfo;
			}
		}

		/// <summary>
		/// Same matching and label pieces as DriveIopsChartInfo, but it plots combined response
		/// time on a millisecond axis.
		/// </summary>
		static DynamicChartDisplayInformation DriveResponseTimeChartInfo {
			get {
				if (_DriveResponseTimeChartInfo == null) {
					_DriveResponseTimeChartInfo = new DriveChartDisplayInformation {
						AxisLabel = Resources.UNITS_MILLISECONDS,
						Caption = PublicStrings.CHART_CAPTION_DRIVE_RSPNS_TIME,
						DBFieldToMatch = DatabaseStrings.FIELD_DRIVE_SN,
						DBValueField = DatabaseStrings.DRVPERFFLD_COMBINED_RESPONSE_TIME,
						DataTableName = PrivateStrings.CHART_DATASET_NAME_DRIVE,
					};
					_DriveResponseTimeChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_TRAY_CAPTLZD,
							DBField = DatabaseStrings.FIELD_TRAY_NUMBER
						});
					_DriveResponseTimeChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_DRAWER_CAPTLZD,
							DBField = DatabaseStrings.FIELD_DRAWERNUM
						});
					_DriveResponseTimeChartInfo
						.addField(new DynamicChartDisplayInformation.LabelPiece {
							LabelItem = Resources.TERM_TRAYSLOT_CAPTLZD,
							DBField = DatabaseStrings.FIELD_SLOTNUM
						});
				}
				return _DriveResponseTimeChartInfo;
			}
		}

		/// <summary>
		/// Throughput layout with two series, read and write throughput from the volume group
		/// table, on a kilobytes-per-second axis.
		/// </summary>
		static StaticChartDisplayInformation ReadWriteThroughputChartInfo {
			get {
				if (_ReadWriteThroughputChartInfo == null) {
					_ReadWriteThroughputChartInfo = new StaticChartDisplayInformation {
						AxisLabel = Resources.UNITS_KILOBYTES_PER_SEC,
						Caption = PublicStrings.CHART_CAPTION_R_W_THRGHPUT,
					};
					_ReadWriteThroughputChartInfo
						.addField(new FieldDisplayInformation {
							Color = Color.Blue,
							Style = ChartLineStyle.Solid,
							Label = PublicStrings.CHART_FLD_READOPS,
							DBField = DatabaseStrings.VOLGRPPERFFLD_READ_THROUGHPUT
						})
						.addField(new FieldDisplayInformation {
							Color = Color.Red,
							Style = ChartLineStyle.Dashed,
							Label = PublicStrings.CHART_FLD_WRITEOPS,
							DBField = DatabaseStrings.VOLGRPPERFFLD_WRITE_THROUGHPUT
						});
				}

				return _ReadWriteThroughputChartInfo;
			}
		}

		#endregion

		#region PRIVATE INSTANCE PROPERTIES

		/// <summary>
		/// The base form draws its main chart from this layout.
		/// </summary>
		internal override ChartDisplayInformation PrimaryChartDisplayInfo {
			get {
				return PrimaryVolGrpChartInfo;
			}
		}

		/// <summary>
		/// This is the same table that FillAndGetVolGrpDataTable fills and that
		/// VGDataTableBindingSource exposes.
		/// </summary>
		protected override DataTable DataTable {
			get {
				return VGDataSet.VGDataTable;
			}
		}

		protected override string DataTableName {
			get {
				return PrivateStrings.CHART_DATASET_NAME_VOLGRP;
			}
		}

		protected override ReportDataSource GetReportDataSource() {
			return GetVolGrpReportDataSource();
		}

		/// <summary>
		/// The returned table is discarded; only the fill of VGDataTable matters here.
		/// </summary>
		protected override void UpdateChartDataTable() {
			FillAndGetVolGrpDataTable();
		}

		protected override IPerformanceDataProvider ScorecardDataProvider {
			get {
				// Created once per form so the shared static column set runs its queries against
				// this form's WWN and time range.
				return _ScorecardFields ?? (_ScorecardFields = new ScorecardColumnCollectionInstance(SCORECARD_COLUMNS, this));
			}
		}

		private BindingSource DriveBindingSource {
			// Binds the drive table inside DriveDataSet; GetDriveReportDataSource hands this
			// binding source to the report.
			get { return _DriveBindingSource ?? (_DriveBindingSource = new BindingSource { DataMember = PrivateStrings.CHART_DATASET_NAME_DRIVE, DataSource = DriveDataSet }); }
		}

		private DriveData DriveDataSet {
			get { return _DriveDataSet ?? (_DriveDataSet = new DriveData { DataSetName = @"DriveData", SchemaSerializationMode = SchemaSerializationMode.IncludeSchema }); }
		}

		private DriveDataTableAdapters.DataTable1TableAdapter DriveDataTableAdapter {
			get {
				// ClearBeforeFill makes each Fill replace the earlier rows instead of appending,
				// so repeated button clicks don't pile up duplicate samples.
				return _DriveDataTableAdapter ?? (_DriveDataTableAdapter = new DriveDataTableAdapters.DataTable1TableAdapter { ClearBeforeFill = true }
					);
			}
		}

		private VGDataSet VGDataSet {
			get { return _VGDataSet ?? (_VGDataSet = new VGDataSet { DataSetName = @"VGDataSet", SchemaSerializationMode = SchemaSerializationMode.IncludeSchema }); }
		}

		private BindingSource VGDataTableBindingSource {
			get {
				return _vGDataTableBindingSource ??
				       (_vGDataTableBindingSource = new BindingSource { DataMember = @"VGDataTable", DataSource = VGDataSet });
			}
		}

		private VGDataSetTableAdapters.VGTableAdapter VGTableAdapter {
			get {
				// The connection string is copied from SQLConnction only when the adapter is first
				// created. The drive adapter instead resets its connection string on every fill.
				return _vGTableAdapter ?? (_vGTableAdapter = new VGDataSetTableAdapters.VGTableAdapter
				                                             { Connection = { ConnectionString = SQLConnction }, ClearBeforeFill = true }
				                          );
			}
		}

		#endregion

		#region PRIVATE METHODS

        private static SqlDataReader ReadDataFromDriveDatabase(object source) {
            return ((PrimaryVolGrpPerfForm) source).ReadDataFromDriveDatabase();
        }

        /// <summary>
        /// Adapter for the scorecard column delegates: source must be a PrimaryVolGrpPerfForm,
        /// otherwise the cast throws InvalidCastException.
        /// </summary>
        private static SqlDataReader ReadDataFromVolGrpDatabase(object source) {
            return ((PrimaryVolGrpPerfForm) source).ReadDataFromVolGrpDatabase();
		}

        private DataTable FillAndGetDriveDataTable() {
            // fill with drive rsp time statistics
            DriveDataTableAdapter.Connection.ConnectionString = SQLConnction;
            // Parameter order here is begin, end, WWN, unlike the volume group adapter, which
            // takes WWN first.
            DriveDataTableAdapter.Fill(DriveDataSet.DataTable1, BeginRange, EndRange, VolumeGroupWWN);
            // The base form's trim step runs on the freshly filled rows before the table is
            // returned for charting.
            TrimChartDataTable(DriveDataSet.DataTable1);
            return DriveDataSet.DataTable1;
        }

		private DataTable FillAndGetVolGrpDataTable() {

			// Queries the volume group rows for this WWN between BeginRange and EndRange into
			// VGDataTable.
			VGTableAdapter.Fill(VGDataSet.VGDataTable, VolumeGroupWWN, BeginRange, EndRange);

			TrimChartDataTable(VGDataSet.VGDataTable);
			return VGDataSet.VGDataTable;
		}

		private ReportDataSource GetDriveReportDataSource() {
			// Under ReportViewer rules this Name must match the dataset name in the drive report
			// definition, or the report finds no data.
			var rds  = new ReportDataSource {
				Name = @"DriveData_DataTable1",
				Value = DriveBindingSource
			};
			return rds;
		}

		private ReportDataSource GetVolGrpReportDataSource() {

			// PerformanceBindingSource was set in the constructor to VGDataTableBindingSource, so
			// the report reads VGDataTable.
			var rds = new ReportDataSource {
				Name = @"VGDataSet_VGDataTable",
				Value = PerformanceBindingSource
			};

			return rds;
		}

		/// <summary>
		/// Builds the WWN, begin and end parameters and runs the drive stats stored procedure. It
		/// returns the reader without reading from it, leaving the caller to consume it.
		/// </summary>
		private SqlDataReader ReadDataFromDriveDatabase() {
			var volGrpWWNParam = new SqlParameter(PrivateStrings.SQL_PARAM_VOLGRPWWN, SqlDbType.VarChar);
			var paramBeginTime = SQLParamBeginRange;
			var paramEndTime = SQLParamEndRange;

			volGrpWWNParam.Value = VolumeGroupWWN;
			paramBeginTime.Value = BeginRange;
			paramEndTime.Value = EndRange;
			var storedProdname = PrivateStrings.STOREDPROCNAME_DRIVE_STATS;
			var reader = DataAccess
				.ExecuteStoredProcedure(storedProdname, volGrpWWNParam, paramBeginTime, paramEndTime);
			return reader;
		}

		/// <summary>
		/// Same parameter set as ReadDataFromDriveDatabase but a different stored procedure. The
		/// scorecard lambdas read their IOPS and throughput fields from the reader it returns.
		/// </summary>
		private SqlDataReader ReadDataFromVolGrpDatabase() {
			SqlParameter volGrpWWNParam = new SqlParameter(PrivateStrings.SQL_PARAM_VOLGRPWWN, SqlDbType.VarChar);
			SqlParameter paramBeginTime = SQLParamBeginRange;
			SqlParameter paramEndTime = SQLParamEndRange;

			volGrpWWNParam.Value = VolumeGroupWWN;
			paramBeginTime.Value = BeginRange;
			paramEndTime.Value = EndRange;
			var storedProdname = PrivateStrings.STOREDPROCNAME_VOLGRP_STATS;
			var reader = DataAccess
				.ExecuteStoredProcedure(storedProdname, volGrpWWNParam, paramBeginTime, paramEndTime);

			return reader;
		}
		#endregion

		#region UI EVENT HANDLING METHODS

		/// <summary>
		/// Requeries drive data on each click, so the chart follows the current time range. The
		/// title is formatted with NodeLabel, and the drive export columns go along for export.
		/// </summary>
		void CombinedDriveIOPs_click(object sender, EventArgs e) {
			DisplaySecondaryChart(FillAndGetDriveDataTable(), GetDriveReportDataSource(), DriveIopsChartInfo,
				string.Format(PublicStrings.VOLGRPPERFFORM_DRV_IOPS_TITLE, NodeLabel), Resources.TERM_DRIVE_CAPTLZD, NodeLabel, DrivePerfDataExportFields);
		}

		/// <summary>
		/// Same drive table and data source as the IOPS chart; only the layout and title differ, so
		/// both charts show the same samples.
		/// </summary>
		void DriveResponse_Click(object sender, EventArgs e) {
			DisplaySecondaryChart(FillAndGetDriveDataTable(), GetDriveReportDataSource(), DriveResponseTimeChartInfo,
				string.Format(PublicStrings.VOLGRPPERFFORM_DRV_RSPNSE_TIME_TITLE, NodeLabel), Resources.TERM_DRIVE_CAPTLZD, NodeLabel, DrivePerfDataExportFields);
		}

		/// <summary>
		/// Passes no table or report source, only the throughput layout and title. The layout's
		/// fields are volume group throughput columns that VGDataTable also holds.
		/// </summary>
		void ReadWriteThroughputButton_Click(object sender, EventArgs e) {
			DisplaySecondaryChart(ReadWriteThroughputChartInfo,
				string.Format(PublicStrings.VOLGRPPERFFORM_R_W_THROUGHPUT_TITLE, NodeLabel));
		}

		#endregion
		
	}
}
