/*
 * Shows in a read-only grid which databases have files on an array object. The window keeps the
 * object's WWN. Each UpdateData call joins database files through host volumes and host disks to
 * array volumes and their groups, and binds the result as the grid's source. The grid stays empty
 * until UpdateData is first called.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using StorageExplorer.Common.Resources.PublicStrings;

namespace StorageExplorer.Common.Controls
{
    /// <summary>
    /// The databases with files on an array object (a volume, or a volume group's volumes), as the
    /// StorageExplorer database relates them.
    /// </summary>
    public class DatabaseAssociation : Form
    {
        /// <summary>
        /// The WWN matches either the volume or its group, so one query serves both node kinds;
        /// DISTINCT drops the repeat rows produced when a host volume spans more than one host
        /// disk.
        /// </summary>
        private const string QUERY_ASSOCIATED_DATABASES =
            "SELECT DISTINCT d.Database_Name, f.Physical_Name, v.Host_Mount_Point, vo.Volume_Label " +
            "FROM Host_Database d JOIN HostDbmsfile f ON f.Database_ID_TFR = d.Database_ID_TFR " +
            "JOIN Host_Volume v ON v.Host_Volume_ID = f.Host_Volume_ID " +
            "JOIN Host_Volume_Physical_Drive_Junction j ON j.Host_Volume_ID = f.Host_Volume_ID " +
            "JOIN Physical_Drive p ON p.Physical_Drive_ID = j.Physical_Drive_ID " +
            "JOIN Volume vo ON vo.Volume_ID = p.Volume_ID " +
            "JOIN Volume_Group vg ON vg.Volume_Group_ID = vo.Volume_Group_ID " +
            "WHERE vo.World_Wide_Name = @wwn OR vg.World_Wide_Name = @wwn ORDER BY d.Database_Name, f.Physical_Name";

        public DatabaseAssociation(string wwn, string userId, string description)
        {
            WWN = wwn;
            // For example, description "Volume" and userId "vol1" give the title followed by " -
            // Volume vol1".
            Text = string.Format("{0} - {1} {2}", Strings.DBASSOCS_TITLE, description, userId);
            Size = new System.Drawing.Size(640, 320);
            Font = ExplorerTree.GLOBAL_FONT;
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };
            Controls.Add(Grid);
        }

        public DataGridView Grid { get; private set; }

        private string WWN { get; set; }

        /// <summary>Reads the associations again.</summary>
        public void UpdateData()
        {
            // The WWN is passed as a parameter. Each call replaces the data source, so the grid
            // shows the rows as they stand now.
            Grid.DataSource = DataAccess.GetDataTable(QUERY_ASSOCIATED_DATABASES, RegistryValue.DatabaseName, Strings.DBASSOCS_TITLE,
                CommandType.Text, new[] { new SqlParameter("@wwn", WWN) });
        }
    }
}
