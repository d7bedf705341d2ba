/*
 * Static helpers that run SQL text on a SqlConnection: fill a DataTable, fetch a single row, run a
 * statement, or insert and read back the new identity. Failures are logged together with the query
 * and the connection's database name, then rethrown unchanged. The statement helpers open a closed
 * connection and leave it open.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Utilities.Database
{
    public class SQLUtilities
    {
        protected static Logger.ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();

        /// <summary>
        /// Opens the connection if needed, then hands off to the two-argument overload; any failure
        /// is logged a second time here before it is rethrown.
        /// </summary>
        public static DataTable GetDataTable(string command, string instanceName, SqlConnection conn)
        {
            try
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                return GetDataTable(command, conn);
            }
            catch (Exception ex)
            {
                Logger.Error("GetDataTable Failed: {0}", ex.Message);
                throw;
            }
        }

        public static DataTable GetDataTable(string command, SqlConnection conn)
        {
            // Invariant locale, so the table's culture-dependent behaviour does not follow the
            // machine's settings.
            var data = new DataTable
                {Locale = CultureInfo.InvariantCulture};

            var dataBaseCommand = new SqlCommand();
            // Queries may run for up to 600 seconds before timing out.
            dataBaseCommand.CommandTimeout = 600;
            dataBaseCommand.CommandType = CommandType.Text;
            dataBaseCommand.CommandText = command;
            dataBaseCommand.Connection = conn;

            var dataAdapter = new SqlDataAdapter(dataBaseCommand);
            dataAdapter.SelectCommand = dataBaseCommand;

            // Add this code to issue an Update command
            new SqlCommandBuilder(dataAdapter);

            try
            {
                Logger.Debug("GetDataTable: {0}", command);
                // If the connection is closed, Fill opens it and closes it again afterwards.
                dataAdapter.Fill(data);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    "GetDataTable:  The Query \"{1}\" Failed: \"{0}\"; Connection database: \"{2}\"",
                    ex.Message, command, conn.Database);
                throw;
            }
            return data;
        }

        public static DataRow GetFirstRow(string command, SqlConnection conn)
        {
            var data = GetDataTable(command, conn);
            // Zero rows and more than one row both log a warning and give null, so callers must
            // check for null.
            if (data.Rows.Count != 1)
            {
                Logger.Warning("Expected a single row from the query '{0}', got {1} rows", command, data.Rows.Count);
                return null;
            }
            return data.Rows[0];
        }

        /// <summary>
        /// RunNonQuery leaves the connection open, so the identity query that follows runs in the
        /// same session and reads the identity value from the insert.
        /// </summary>
        public static int RunInsert(SqlConnection connection, string commandStr)
        {
            RunNonQuery(connection, commandStr);

            //Retrieving Key
            using (var cmdKey = new SqlCommand("Select @@Identity", connection))
            {
                try
                {
                    return Convert.ToInt32(cmdKey.ExecuteScalar());
                }
                catch (Exception ex)
                {
                    Logger.Error("Run Insert Failed: {0}", ex.Message);
                    throw;
                }
            }
        }

        public static void RunNonQuery(SqlConnection myConnection, string sqlCommandStr)
        {
            Logger.Debug("RunNonQuery command: {0}", sqlCommandStr);
            // A closed connection is opened here and stays open after the call.
            if (myConnection.State != ConnectionState.Open)
            {
                myConnection.Open();
            }
            using (var cmd = new SqlCommand(sqlCommandStr, myConnection))
            {
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Logger.Error(
                        "RunNonQuery:  The Query \"{1}\" Failed: \"{0}\"; Connection database: \"{2}\"",
                        ex.Message, sqlCommandStr, myConnection.Database);

                    throw;
                }
            }
        }
    }
}
