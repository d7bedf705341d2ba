/*
 * Defines the data set of one volume group's statistics and the adapter that fills it from
 * Volume_Group_Stats for a time range. The table has three text columns: timestamp, label and WWN.
 * The read, write and combined IOPS and the throughputs are doubles, each with a vg_ copy filled
 * from the same source column.
 */
using StorageExplorer.Common.Controls.Reports.Backend;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;

namespace StorageExplorer.Common.Controls.Reports.VolumeGroup
{
    /// <summary>
    /// A volume group's statistics over a time range: the columns the charts read (as the statistics table names
    /// them) and those exported.
    /// </summary>
    public class VGDataSet : System.Data.DataSet
    {
        public VGDataSet()
        {
            // The column names must equal the query's aliases, since the adapter fills columns by
            // name.
            VGDataTable = PerformanceDataSet.AddTable(this, "VGDataTable", new[] { "host_timestamp", "volumegroup_label", "volumegroup_wwn" },
                new[] { "READ_PHY_IOPS", "WRITE_IOPS", "COMBINED_PHY_IOPS", "READ_THROUGHPUT", "WRITE_THROUGHPUT", "vg_read_phy_iops", "vg_write_iops",
                        "vg_combined_phy_iops", "vg_read_throughput", "vg_write_throughput" });
        }

        public System.Data.DataTable VGDataTable { get; private set; }
    }

    namespace VGDataSetTableAdapters
    {
        public class VGTableAdapter : PerformanceTableAdapter
        {
            /// <summary>
            /// The outer join keeps stats rows that have no matching Volume_Group. Such rows have a
            /// null volumegroup_label, while volumegroup_wwn, taken from the stats row, is always
            /// set. Rows come oldest first.
            /// </summary>
            private const string QUERY =
                "SELECT s.Host_Timestamp AS host_timestamp, g.Volume_Group_Label AS volumegroup_label, s.World_Wide_Name AS volumegroup_wwn, "
                + "s.READ_PHY_IOPS, s.WRITE_IOPS, s.COMBINED_PHY_IOPS, s.READ_THROUGHPUT, s.WRITE_THROUGHPUT, s.READ_PHY_IOPS AS vg_read_phy_iops, "
                + "s.WRITE_IOPS AS vg_write_iops, s.COMBINED_PHY_IOPS AS vg_combined_phy_iops, s.READ_THROUGHPUT AS vg_read_throughput, "
                + "s.WRITE_THROUGHPUT AS vg_write_throughput FROM Volume_Group_Stats s LEFT OUTER JOIN Volume_Group g ON g.World_Wide_Name = s.World_Wide_Name "
                + "WHERE s.World_Wide_Name = @volumegroup_wwn AND s.Host_Timestamp BETWEEN @begin_range AND @end_range ORDER BY s.Host_Timestamp";

            /// <summary>
            /// Takes the volume group WWN, then the range's begin and end, all sent as NVarChar
            /// values.
            /// </summary>
            public int Fill(System.Data.DataTable table, string volumeGroupWWN, string beginRange, string endRange)
            {
                return Fill(table, QUERY, Parameter(PrivateStrings.SQL_PARAM_VOLGRPWWN, volumeGroupWWN),
                    Parameter(PrivateStrings.SQL_PARAM_BEGINRANGE, beginRange), Parameter(PrivateStrings.SQL_PARAM_ENDRANGE, endRange));
            }
        }
    }
}
