/*
 * Shows performance charts, a scorecard and export data for one storage array, identified by its
 * WWN, on top of the shared PrimaryPerformanceForm. UpdateChartDataTable fills
 * ArrayData.ArrayDataTable through the typed table adapter's FillByRange, using the WWN and the
 * base form's BeginRange and EndRange. The binding source set up in the constructor passes that
 * table to the report through GetReportDataSource. Scorecard values come by a separate path: a
 * stored procedure whose open reader the static column collection formats. Chart layouts are
 * static and built on first use, so every form instance shares the same three chart descriptions.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System;
using System.Drawing;
using StorageExplorer.Common.Controls.Reports.Charts;
using StorageExplorer.Common.Controls.Reports.Export;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using Storage.Terms.Resources;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings;
using PublicStrings = StorageExplorer.Common.Resources.PublicStrings;


namespace StorageExplorer.Common.Controls.Reports.Array
{
   /// <summary>
   /// Supplies the array-specific pieces the base form asks for through its overrides: the chart
   /// description, the data table and its name, the export fields, the scorecard provider, the
   /// report data source and the refresh query.
   /// </summary>
   public class PrimaryArrayPerfForm : Reports.PrimaryPerformanceForm
    {
      #region Fields 

      #region ControlBehaviorFields

      /// <summary>
      /// Lazily built chart descriptions. They are held statically, so all array forms reuse one
      /// object each, and they stay null until their property getters first run.
      /// </summary>
      private static StaticChartDisplayInformation _PrimaryArrayChartInfo;
      private static StaticChartDisplayInformation _ReadCacheHitChartInfo;
      private static StaticChartDisplayInformation _ReadWriteThroughputChartInfo;
      
      #endregion

      #region DatabaseRelatedFields

      /// <summary>
      /// Created on first access by the ArrayData property. UpdateChartDataTable fills its
      /// ArrayDataTable, and the binding source reads from it.
      /// </summary>
      private ArrayData                                 _ArrayData;
      private ArrayDataTableAdapters.ArrayDataTableAdapter _ArrayDataTableAdapter;
      /// <summary>
      /// Each entry pairs a result column name with the heading used on export. The list is static
      /// and FieldsForDataExport returns it as-is, so every form instance exports the same columns.
      /// </summary>
      private static readonly List<ExportField>         ArrayPerfDataExportFields = new List<ExportField> 
      {                           
                              new ExportField("host_timestamp"                    ,PublicStrings.Strings.DATAXPORT_TIMESTAMP                     ),
                              new ExportField("c_read_phy_iops"                   ,PublicStrings.Strings.DATAXPORT_READ_IO_S                     ),
                              new ExportField("c_write_iops"                      ,PublicStrings.Strings.DATAXPORT_WRITE_IO_S                    ),
                              new ExportField("c_combined_phy_iops"               ,PublicStrings.Strings.DATAXPORT_CMBND_RW_IO_S                 ),
                              new ExportField("c_read_throughput"                 ,PublicStrings.Strings.DATAXPORT_READ_THRGHPUT                 ),
                              new ExportField("c_write_throughput"                ,PublicStrings.Strings.DATAXPORT_WRITE_THRGHPUT                ),
                              new ExportField("c_read_cachehit_percentage"        ,PublicStrings.Strings.DATAXPORT_READ_CACHEHIT_PCNTGE          ),
                              new ExportField("c_read_response_time"              ,PublicStrings.Strings.DATAXPORT_READ_RESPONSE_TIME            ),
                              new ExportField("c_write_response_time"             ,PublicStrings.Strings.DATAXPORT_WRITE_RESPONSE_TIME           )
      };
      /// <summary>
      /// Scorecard definition shared by all instances. ReadDataFromDatabase supplies the reader,
      /// and each column reads one named result field. Every field must hold a non-null double,
      /// because the unboxing cast accepts nothing else. All eight values, including throughput,
      /// cache-hit percentage and response times, use the same IOPS decimal format.
      /// </summary>
      private static readonly ScorecardColumnCollection SCORECARD_COLUMNS = new ScorecardColumnCollection(ReadDataFromDatabase)
            .addColumn(PublicStrings.Strings.SCORECARD_READIOS,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_READIOPS]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_WRITEIOS,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_WRITEIOPS]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_COMBINEDIOS,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_CMBND_IOPS]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_READ_THRGHPUT,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_READ_THRGHPUT]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_WRITE_THRGHPUT,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_WRITE_THRGHPUT]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_READCCHEHIT_PCNTG,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_READ_CACHEHIT]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_READ_RSPNSETIME,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_READ_RESPONSE]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 )
            .addColumn(PublicStrings.Strings.SCORECARD_WRITERSPNSETIME,
                      reader => ((double)reader[PrivateStrings.Resources.RSLT_FIELD_WRITE_RESPONSE]).ToString(PublicStrings.Strings.DECIMAL_FORMAT_IOPS)
                 );
      /// <summary>
      /// Binds SCORECARD_COLUMNS to this form instance; created on the first read of
      /// ScorecardDataProvider.
      /// </summary>
      private          ScorecardColumnCollectionInstance _ScorecardDataProvider;
      
      /// <summary>
      /// Identifies the array; passed to both FillByRange and the scorecard stored procedure.
      /// </summary>
      private string ArrayWWN { get; set; }

      #endregion

      #endregion


      #region Constructor 

        /// <summary>
        /// The WWN is stored before anything queries, because both data paths use it. Reading
        /// ArrayData here creates the data set, and the binding source is pointed at its table
        /// named ArrayDataTable. Each AddButtonForSecondaryChart call pairs a button caption with
        /// the handler that shows one secondary chart.
        /// </summary>
        public PrimaryArrayPerfForm(string wwn, string cxnString, string db, 
                                     string instanceName, string arrayName, string nodeLabel)
           : base(db, instanceName, cxnString, Storage.Terms.Properties.Resources.TERM_ARRAY_CAPTLZD,
                  arrayName, nodeLabel)
        {
         ArrayWWN = wwn;
         PerformanceBindingSource.DataMember = "ArrayDataTable";
         PerformanceBindingSource.DataSource = ArrayData;

         AddButtonForSecondaryChart(
                                    PublicStrings.Strings.PERFFORM_BUTTON_RW_THRGHPUT,
                                    ReadWriteThroughputButton_Click
                                  );
         AddButtonForSecondaryChart(
                                    PublicStrings.Strings.PERFFORM_BUTTON_R_CACHE_HITS,
                                    ReadCacheHitButton_Click
                                  );
      }
      #endregion

      #region Methods 

        #region ControlBehaviorMethods

         /// <summary>
         /// The primary read/write IOPS chart: three series from the read physical, write and
         /// combined physical IOPS columns, told apart by color and line style. It is built on the
         /// first read and then returned unchanged. addField is reached only while the field is
         /// still null, so the series are never added twice.
         /// </summary>
         internal static StaticChartDisplayInformation PrimaryArrayChartInfo
         {
            get 
            {
               if (_PrimaryArrayChartInfo == null)
               {
            _PrimaryArrayChartInfo  = new StaticChartDisplayInformation
                   {
                     AxisLabel = PublicStrings.Strings.CHART_AXIS_IOPS,
                     Caption   = PublicStrings.Strings.CHART_CAPTION_R_W_IOPS
                   };

               var readphysiops     = new FieldDisplayInformation 
                                       {
                                          Color     = Color.Blue,
                                          Style     = ChartLineStyle.Solid,
                                          Label     = PublicStrings.Strings.CHART_FLD_READIOPS,
                                          DBField   = DatabaseStrings.CNTLRPERFFLD_READ_PHY_IOPS
                                       };
               var writeiops        = new FieldDisplayInformation 
                                       {
                                          Color     = Color.Red,
                                          Style     = ChartLineStyle.Dashed,
                                          Label     = PublicStrings.Strings.CHART_FLD_WRITEIOPS,
                                          DBField   = DatabaseStrings.CNTLRPERFFLD_WRITE_IOPS
                                       };
               var combinedphyiops  = new FieldDisplayInformation 
                                       {
                                          Color     = Color.Green,
                                          Style     = ChartLineStyle.Dotted,
                                          Label     = PublicStrings.Strings.CHART_FLD_RW_IOPS,
                                          DBField   = DatabaseStrings.CNTLRPERFFLD_COMBINED_PHY_IOPS
                                       };

                  _PrimaryArrayChartInfo.addField(readphysiops)
                                           .addField(writeiops)
                                           .addField(combinedphyiops);
               }
               return _PrimaryArrayChartInfo;
            }
         }

        /// <summary>
        /// Hands the base form the shared static export list, so changes to that list affect every
        /// array export.
        /// </summary>
        protected override List<ExportField> FieldsForDataExport { get { return ArrayPerfDataExportFields; } }

        #endregion

      #region DatabaseRelatedMethods

        /// <summary>
        /// Single-series chart of read cache-hit percentage on a percent axis. It is built on first
        /// use like PrimaryArrayChartInfo and shown by ReadCacheHitButton_Click.
        /// </summary>
        private static StaticChartDisplayInformation ReadCacheHitChartInfo
        {
           get
           {
              if (_ReadCacheHitChartInfo == null)
              {
                 _ReadCacheHitChartInfo = new StaticChartDisplayInformation
                 {
                    AxisLabel = PublicStrings.Strings.CHART_UNITS_PERCENT,
                    Caption = PublicStrings.Strings.CHART_CAPTION_READCCHEHIT_PRCNTG
                 };

                 var rreadops = new FieldDisplayInformation
                 {
                    Color = Color.Blue,
                    Style = ChartLineStyle.Solid,
                    Label = PublicStrings.Strings.CHART_FLD_READOPS,
                    DBField = DatabaseStrings.CNTLRPERFFLD_READ_CACHEHIT_PERCENTAGE
                 };
                 _ReadCacheHitChartInfo
                    .addField(rreadops);

              }
              return _ReadCacheHitChartInfo;
           }
      }

      /// <summary>
      /// Two-series chart of throughput in kilobytes per second: blue solid for reads, red dashed
      /// for writes. Built on first use and shown by ReadWriteThroughputButton_Click.
      /// </summary>
      private static StaticChartDisplayInformation ReadWriteThroughputChartInfo
      {
         get
         {
            if (_ReadWriteThroughputChartInfo == null)
            {
               _ReadWriteThroughputChartInfo = new StaticChartDisplayInformation
                  {
                     AxisLabel = Storage.Terms.Properties.Resources.UNITS_KILOBYTES_PER_SEC,
                     Caption = PublicStrings.Strings.CHART_CAPTION_R_W_THRGHPUT
                 };

               var rreadthru = new FieldDisplayInformation 
                                 {
                        Color    = Color.Blue,
                        Style    = ChartLineStyle.Solid,
                        Label    = Strings.CHART_FLD_READOPS,
                        DBField  = DatabaseStrings.CNTLRPERFFLD_READ_THROUGHPUT
                    };
               var rwritethru = new FieldDisplayInformation 
                                 {
                        Color    = Color.Red,
                        Style    = ChartLineStyle.Dashed,
                        Label    = Strings.CHART_FLD_WRITEOPS,
                        DBField  = DatabaseStrings.CNTLRPERFFLD_WRITE_THROUGHPUT
                    };
               _ReadWriteThroughputChartInfo.addField(rreadthru)
                                              .addField(rwritethru);
            }
            return _ReadWriteThroughputChartInfo;
         }
      }

      /// <summary>
      /// Lazily creates the typed data set. IncludeSchema makes it carry its full schema when
      /// serialized.
      /// </summary>
      private ArrayData ArrayData
      {
        get
        {
           if (_ArrayData == null)
           {
              _ArrayData = new ArrayData { 
                                           DataSetName           = "ArrayData" ,
                                           SchemaSerializationMode 
                                              = SchemaSerializationMode.IncludeSchema
                                         };
           }
           return _ArrayData;
        }
      }

      /// <summary>
      /// Lazily creates the adapter. The nested initializer sets ConnectionString on the Connection
      /// object the adapter already owns rather than assigning a new connection. ClearBeforeFill
      /// makes each FillByRange replace the table's rows instead of appending to them.
      /// </summary>
      private ArrayDataTableAdapters.ArrayDataTableAdapter ArrayDataTableAdapter
      {
        get
        {
           if (_ArrayDataTableAdapter == null)
           {
              _ArrayDataTableAdapter = new ArrayDataTableAdapters.ArrayDataTableAdapter
                                       { 
                                          Connection = { ConnectionString = SQLConnction },
                                          ClearBeforeFill = true
                                       };
           }
           return _ArrayDataTableAdapter;
        }
      }
      /// <summary>
      /// The base form renders this IOPS chart as the main chart.
      /// </summary>
      internal override ChartDisplayInformation PrimaryChartDisplayInfo { get { return PrimaryArrayChartInfo; } }

      /// <summary>
      /// Reading this creates ArrayData if needed, so a table is always returned.
      /// </summary>
      protected override DataTable DataTable { get { return ArrayData.ArrayDataTable; } }

      protected override string    DataTableName { get { return PrivateStrings.Resources.CHART_DATASET_NAME_ARRAY; } }
      
      /// <summary>
      /// Created once per form and then reused. It is given this form alongside the shared column
      /// set; the static ReadDataFromDatabase casts its source back to the form.
      /// </summary>
      protected override IPerformanceDataProvider ScorecardDataProvider 
      { 
         get
         {
            return _ScorecardDataProvider 
                     ?? (_ScorecardDataProvider = new ScorecardColumnCollectionInstance(SCORECARD_COLUMNS, this));
         }
      }

      /// <summary>
      /// Returns a new data source on each call. Its value is the live binding source, so the
      /// report sees whatever rows ArrayDataTable holds when it reads them.
      /// </summary>
      protected override ReportDataSource GetReportDataSource()                        
      { 
         return new ReportDataSource
         { 
            Name  = PrivateStrings.Resources.REPORT_DATASOURCE_ARRAY, 
            Value = PerformanceBindingSource 
         };
      }

        /// <summary>
        /// Reloads chart rows for this array between BeginRange and EndRange. Because
        /// ClearBeforeFill is set, earlier rows are dropped first.
        /// </summary>
        protected override void UpdateChartDataTable()             
        {
           ArrayDataTableAdapter.FillByRange(ArrayData.ArrayDataTable,ArrayWWN,BeginRange,EndRange);
        }

      /// <summary>
      /// Static entry point used by the scorecard collection. The source must be a
      /// PrimaryArrayPerfForm, or the cast throws InvalidCastException; the method then runs that
      /// form's own query.
      /// </summary>
      private static   SqlDataReader ReadDataFromDatabase(object source) 
                                                                   {
        return ((PrimaryArrayPerfForm)source).ReadDataFromDatabase();
      }

      /// <summary>
      /// Shows the cache-hit chart, titled by putting this node's label into the format string.
      /// </summary>
      private void     ReadCacheHitButton_Click(object sender, EventArgs e)
      {

         DisplaySecondaryChart(
            ReadCacheHitChartInfo, string.Format(Strings.CHARTTITLE_ARRAY_READ_CACHE_HIT, NodeLabel));
      }

      /// <summary>
      /// Runs the statistics stored procedure with the array WWN as a VarChar parameter plus the
      /// base form's range parameters. Values are assigned on every call, so each run uses the
      /// current BeginRange and EndRange. The reader is returned without being read or closed here.
      /// </summary>
      private SqlDataReader ReadDataFromDatabase()
      {
         SqlParameter wwn            = new SqlParameter(PrivateStrings.Resources.SQL_PARAM_ARRAYWWN, SqlDbType.VarChar),
                      begrange       = SQLParamBeginRange,
                      endrange       = SQLParamEndRange;

         wwn.Value                      = ArrayWWN;
         begrange.Value                 = BeginRange;
         endrange.Value                 = EndRange;

         SqlDataReader cursor 
                        = DataAccess.ExecuteStoredProcedure(PrivateStrings.Resources.STOREDPROCNAME_STGSYS_STATS,
                                                           wwn, begrange, endrange);
         return cursor;
      }

      /// <summary>
      /// Shows the throughput chart, titled the same way as ReadCacheHitButton_Click.
      /// </summary>
      private void     ReadWriteThroughputButton_Click(object sender, EventArgs e)
      {
         DisplaySecondaryChart(
            ReadWriteThroughputChartInfo,
            string.Format(Strings.CHARTTITLE_ARRAY_READ_WRITE_THROUGHPUT, NodeLabel));
      }

      #endregion

      #endregion

   }
}
