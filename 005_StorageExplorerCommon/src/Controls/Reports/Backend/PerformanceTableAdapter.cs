using System.Data;
using System.Data.SqlClient;

namespace StorageExplorer.Common.Controls.Reports.Backend
{
    /// <summary>
    /// The table adapter of a performance data set: fills its table with the rows of a query over the statistics
    /// tables that the performance collection writes.
    /// </summary>
    public abstract class PerformanceTableAdapter
    {
        private readonly SqlConnection _Connection = new SqlConnection();

        public SqlConnection Connection { get { return _Connection; } }

        /// <summary>When set, a fill replaces the table's rows instead of adding to them.</summary>
        public bool ClearBeforeFill { get; set; }

        protected int Fill(DataTable table, string query, params SqlParameter[] parameters)
        {
            if (ClearBeforeFill)
            {
                table.Clear();
            }
            using (var command = new SqlCommand(query, Connection))
            using (var adapter = new SqlDataAdapter(command))
            {
                command.Parameters.AddRange(parameters);
                return adapter.Fill(table);
            }
        }

        protected static SqlParameter Parameter(string name, string value)
        {
            return new SqlParameter(name, SqlDbType.NVarChar) { Value = value };
        }
    }

    /// <summary>The tables of the performance data sets.</summary>
    public static class PerformanceDataSet
    {
        /// <summary>Adds the table to the data set: its text columns, then its number columns.</summary>
        public static DataTable AddTable(DataSet dataSet, string name, string[] textColumns, string[] numberColumns)
        {
            var table = new DataTable(name);
            foreach (string column in textColumns)
            {
                table.Columns.Add(column, typeof(string));
            }
            foreach (string column in numberColumns)
            {
                table.Columns.Add(column, typeof(double));
            }
            dataSet.Tables.Add(table);
            return table;
        }
    }
}
