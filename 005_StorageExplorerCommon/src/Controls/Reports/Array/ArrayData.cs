/*
 * Defines the data set of an array's controller statistics and the adapter that fills it. The
 * constructor builds one table, with host_timestamp as text and every statistic as double.
 * FillByRange runs a query over Controller_Stats for one array and time range into that table. The
 * c_ columns repeat the same statistics under a second name, and the query fills both.
 */
using StorageExplorer.Common.Controls.Reports.Backend;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;

namespace StorageExplorer.Common.Controls.Reports.Array
{
    /// <summary>
    /// An array's controller statistics over a time range: the columns the charts read (as the statistics table
    /// names them) and those exported.
    /// </summary>
    public class ArrayData : System.Data.DataSet
    {
        public ArrayData()
        {
            // The column names here must equal the query's aliases, since SqlDataAdapter.Fill
            // matches result columns to table columns by name.
            ArrayDataTable = PerformanceDataSet.AddTable(this, "ArrayDataTable", new[] { "host_timestamp" },
                new[] { "READ_PHY_IOPS", "WRITE_IOPS", "COMBINED_PHY_IOPS", "READ_THROUGHPUT", "WRITE_THROUGHPUT", "READ_CACHEHIT_PERCENTAGE",
                        "c_read_phy_iops", "c_write_iops", "c_combined_phy_iops", "c_read_throughput", "c_write_throughput",
                        "c_read_cachehit_percentage", "c_read_response_time", "c_write_response_time" });
        }

        public System.Data.DataTable ArrayDataTable { get; private set; }
    }

    namespace ArrayDataTableAdapters
    {
        public class ArrayDataTableAdapter : PerformanceTableAdapter
        {
            /// <summary>
            /// The array is chosen by World_Wide_Name. BETWEEN includes both ends of the range.
            /// Rows come oldest first, which the form's trim relies on when it removes rows from
            /// index 0 to keep the latest.
            /// </summary>
            private const string QUERY =
                "SELECT Host_Timestamp AS host_timestamp, READ_PHY_IOPS, WRITE_IOPS, COMBINED_PHY_IOPS, READ_THROUGHPUT, WRITE_THROUGHPUT, "
                + "READ_CACHEHIT_PERCENTAGE, READ_PHY_IOPS AS c_read_phy_iops, WRITE_IOPS AS c_write_iops, COMBINED_PHY_IOPS AS c_combined_phy_iops, "
                + "READ_THROUGHPUT AS c_read_throughput, WRITE_THROUGHPUT AS c_write_throughput, READ_CACHEHIT_PERCENTAGE AS c_read_cachehit_percentage, "
                + "READ_RESPONSE_TIME AS c_read_response_time, WRITE_RESPONSE_TIME AS c_write_response_time FROM Controller_Stats "
                + "WHERE World_Wide_Name = @array_wwn AND Host_Timestamp BETWEEN @begin_range AND @end_range ORDER BY Host_Timestamp";

            /// <summary>
            /// Returns the number of rows SqlDataAdapter.Fill added. Connection needs its
            /// connection string set first, and old rows stay unless ClearBeforeFill is set.
            /// </summary>
            public int FillByRange(System.Data.DataTable table, string arrayWWN, string beginRange, string endRange)
            {
                return Fill(table, QUERY, Parameter(PrivateStrings.SQL_PARAM_ARRAYWWN, arrayWWN),
                    Parameter(PrivateStrings.SQL_PARAM_BEGINRANGE, beginRange), Parameter(PrivateStrings.SQL_PARAM_ENDRANGE, endRange));
            }
        }
    }
}
