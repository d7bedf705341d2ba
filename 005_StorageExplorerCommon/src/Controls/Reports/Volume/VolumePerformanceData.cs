/*
 * Defines the data set of one volume's statistics and the adapter that fills it from Volume_Stats
 * for a time range. The table holds three text columns: timestamp, the volume's WWN and its label.
 * The rest are doubles: the raw statistics, including the read and write operation deltas, and v_
 * copies of the rate, throughput, cache-hit and response-time columns. The query fills each copy
 * from the same source column as the original.
 */
using StorageExplorer.Common.Controls.Reports.Backend;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;

namespace StorageExplorer.Common.Controls.Reports.Volume
{
    /// <summary>
    /// A volume's statistics over a time range: the columns the charts read (as the statistics table names them)
    /// and those exported.
    /// </summary>
    public class VolumePerformanceData : System.Data.DataSet
    {
        public VolumePerformanceData()
        {
            // The names must match the query's aliases for Fill to place the values. The delta
            // columns have no v_ copy, and the response times exist only as v_ columns.
            DataTable1 = PerformanceDataSet.AddTable(this, "DataTable1", new[] { "host_timestamp", "volume_wwn", "volume_label" },
                new[] { "READ_PHY_IOPS", "WRITE_IOPS", "COMBINED_PHY_IOPS", "READ_CACHEHIT_PERCENTAGE", "READ_OPS_DELTA", "WRITE_OPS_DELTA",
                        "READ_THROUGHPUT", "WRITE_THROUGHPUT", "v_read_phy_iops", "v_write_iops", "v_combined_phy_iops", "v_read_throughput",
                        "v_write_throughput", "v_read_cachehit_percentage", "v_read_response_time", "v_write_response_time" });
        }

        public System.Data.DataTable DataTable1 { get; private set; }
    }

    namespace VolumePerformanceDataTableAdapters
    {
        public class DataTable1TableAdapter : PerformanceTableAdapter
        {
            /// <summary>
            /// Each row carries the volume's own WWN and label, so every row of a fill repeats the
            /// same two text values. Rows come in Host_Timestamp order.
            /// </summary>
            private const string QUERY =
                "SELECT Host_Timestamp AS host_timestamp, World_Wide_Name AS volume_wwn, Volume_Label AS volume_label, READ_PHY_IOPS, WRITE_IOPS, "
                + "COMBINED_PHY_IOPS, READ_CACHEHIT_PERCENTAGE, READ_OPS_DELTA, WRITE_OPS_DELTA, READ_THROUGHPUT, WRITE_THROUGHPUT, "
                + "READ_PHY_IOPS AS v_read_phy_iops, WRITE_IOPS AS v_write_iops, COMBINED_PHY_IOPS AS v_combined_phy_iops, "
                + "READ_THROUGHPUT AS v_read_throughput, WRITE_THROUGHPUT AS v_write_throughput, READ_CACHEHIT_PERCENTAGE AS v_read_cachehit_percentage, "
                + "READ_RESPONSE_TIME AS v_read_response_time, WRITE_RESPONSE_TIME AS v_write_response_time FROM Volume_Stats "
                + "WHERE World_Wide_Name = @volume_wwn AND Host_Timestamp BETWEEN @begin_range AND @end_range ORDER BY Host_Timestamp";

            /// <summary>
            /// This public overload takes the volume WWN, then the begin and end of the range. It
            /// differs from the base's protected Fill by its parameters, so both remain callable.
            /// </summary>
            public int Fill(System.Data.DataTable table, string volumeWWN, string beginRange, string endRange)
            {
                return Fill(table, QUERY, Parameter(PrivateStrings.SQL_PARAM_VOLWWN, volumeWWN),
                    Parameter(PrivateStrings.SQL_PARAM_BEGINRANGE, beginRange), Parameter(PrivateStrings.SQL_PARAM_ENDRANGE, endRange));
            }
        }
    }
}
