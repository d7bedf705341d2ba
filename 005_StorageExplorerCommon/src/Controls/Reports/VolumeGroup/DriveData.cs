/*
 * Defines the data set of the per-drive statistics of one volume group and the adapter that fills
 * it. Each Drive_Stats row is joined to its drive, the drive's volume group and its tray, so a row
 * carries the drive's serial number, slot, drawer and tray along with its combined IOPS and
 * response time. The d_ columns repeat those two statistics under a second name.
 */
using StorageExplorer.Common.Controls.Reports.Backend;
using PrivateStrings = StorageExplorer.Common.Resources.PrivateStrings.Resources;

namespace StorageExplorer.Common.Controls.Reports.VolumeGroup
{
    /// <summary>
    /// The statistics of a volume group's drives over a time range, each row with its drive's serial number, tray,
    /// drawer and slot: the columns the charts read and those exported.
    /// </summary>
    public class DriveData : System.Data.DataSet
    {
        public DriveData()
        {
            // Serial_Number and drive_sn hold the same value. Tray_Number comes from an outer join
            // and can be DBNull.
            DataTable1 = PerformanceDataSet.AddTable(this, "DataTable1",
                new[] { "host_timestamp", "Serial_Number", "drive_sn", "Slot_Number", "Tray_Number", "Drawer_Number", "volumegroup_label", "volumegroup_wwn" },
                new[] { "COMBINED_IOPS", "COMBINED_RESPONSE_TIME", "d_combined_iops", "d_combined_response_time" });
        }

        public System.Data.DataTable DataTable1 { get; private set; }
    }

    namespace DriveDataTableAdapters
    {
        public class DataTable1TableAdapter : PerformanceTableAdapter
        {
            /// <summary>
            /// The inner joins drop stats rows whose drive has no Drive row or no volume group. The
            /// outer join keeps drives with no tray. Rows are sorted by time and then by slot, so
            /// the drives of one timestamp sit together in slot order.
            /// </summary>
            private const string QUERY =
                "SELECT s.Host_Timestamp AS host_timestamp, d.Serial_Number, d.Serial_Number AS drive_sn, d.Slot_Number, t.Tray_Number, d.Drawer_Number, "
                + "g.Volume_Group_Label AS volumegroup_label, g.World_Wide_Name AS volumegroup_wwn, s.COMBINED_IOPS, s.COMBINED_RESPONSE_TIME, "
                + "s.COMBINED_IOPS AS d_combined_iops, s.COMBINED_RESPONSE_TIME AS d_combined_response_time FROM Drive_Stats s "
                + "INNER JOIN Drive d ON d.World_Wide_Name = s.World_Wide_Name INNER JOIN Volume_Group g ON g.Volume_Group_ID = d.Volume_Group_ID "
                + "LEFT OUTER JOIN Tray t ON t.Tray_ID = d.Tray_ID "
                + "WHERE g.World_Wide_Name = @volumegroup_wwn AND s.Host_Timestamp BETWEEN @begin_range AND @end_range ORDER BY s.Host_Timestamp, d.Slot_Number";

            /// <summary>
            /// Unlike the other adapters, the range comes first and the volume group WWN last, so
            /// callers must pass the arguments in this order.
            /// </summary>
            public int Fill(System.Data.DataTable table, string beginRange, string endRange, string volumeGroupWWN)
            {
                return Fill(table, QUERY, Parameter(PrivateStrings.SQL_PARAM_VOLGRPWWN, volumeGroupWWN),
                    Parameter(PrivateStrings.SQL_PARAM_BEGINRANGE, beginRange), Parameter(PrivateStrings.SQL_PARAM_ENDRANGE, endRange));
            }
        }
    }
}
