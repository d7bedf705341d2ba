/*
 * Runs SqlClient commands against the server whose connection string
 * ServerConnection.CurrentConnection reports, creating a new SqlConnection for each call. Callers
 * pass SQL text or a stored procedure name with a parameter array, and the methods execute it as a
 * non-query, a scalar, a reader or a DataAdapter fill. Every method except the reader-returning
 * overload and CreateServerConnection disposes the connection before returning. On failure each
 * path writes the operation and connection string to an SSMS_ClientLogger, using
 * GetParameterString to render stored procedure parameters. Most paths rethrow, but the stored
 * procedure ExecuteNonQuery logs the error and returns instead.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using StorageExplorer.Common.Controls.Classes;
using Logger;
using Trace = System.Diagnostics.Trace;

namespace StorageExplorer.Common
{
    public static class DataAccess
    {
        /// <summary>
        /// Shared by the whole class, but only CreateServerConnection writes to it; the other
        /// methods log through a new SSMS_ClientLogger each time.
        /// </summary>
        private static readonly Logger.ILogger AppLogger =
            GeneralEventLogger.getDefaultLogger();

        /// <summary>
        /// Read fresh on every call, so if the current connection changes, the next command uses
        /// the new server.
        /// </summary>
        private static string ConnectionString()
        {
            string s = ServerConnection.CurrentConnection().ConnectionString;

            return s;
        }

        /// <summary>
        /// The SqlConnection is opened before it is wrapped, so an unreachable server fails here,
        /// is logged as a warning, and is rethrown. The caller owns the returned connection and
        /// must close it.
        /// </summary>
        public static Microsoft.SqlServer.Management.Common.ServerConnection CreateServerConnection()
        {
            string s = ServerConnection.CurrentConnection().ConnectionString;
            SqlConnection sqlConnection;

            try
            {
                sqlConnection = new SqlConnection(s);

                sqlConnection.Open();
            }
            catch (System.Exception e)
            {
                AppLogger.Warning("Cannot establish connection to SQL Server.  Exception is " + e);

                throw;
            }

            return new Microsoft.SqlServer.Management.Common.ServerConnection(sqlConnection);
        }

        /// <summary>
        /// Runs ad hoc SQL in dbName and returns the count from SqlCommand.ExecuteNonQuery, which
        /// is -1 for statements that report no affected rows. A null parameters array throws in the
        /// foreach before any connection opens.
        /// </summary>
        public static int ExecuteNonQuery(string sql, SqlParameter[] parameters, string dbName)
        {
            int i;
            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(sql, conn))
                {
                    cmd.CommandType = CommandType.Text;
                    // A SqlParameter can belong to only one command's collection, and disposing
                    // the command does not detach it. Reusing the same parameter objects in a
                    // second call therefore throws, so callers must build fresh parameters for
                    // each call.
                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }
                    try
                    {
                        conn.Open();
                        // The database is switched only when the connection string's default
                        // database differs from the one requested.
                        if (conn.Database != dbName)
                        {
                            conn.ChangeDatabase(dbName);
                        }
                        i = cmd.ExecuteNonQuery();
                        return i;
                    }
                    catch (System.Exception ex)
                    {
                        // On failure the SQL text and connection string go first to Trace, then to
                        // the client log, and then the exception goes to ExceptionDisplay. The
                        // rethrow means the caller still has to handle the exception.
                        Trace.Write(string.Format("Error running non-query. sql <{0}> message <{1}> stack trace <{2}> connection <{3}>", sql, ex.Message, ex.StackTrace, conn.ConnectionString));

                        var log = new SSMS_ClientLogger();
                        log.LogError(Storage.Terms.Properties.Resources.OPERATION_DB_EXECUTE_NONQUERY, Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_EXECUTE_NONQUERY, sql, conn.ConnectionString));
                        ExceptionDisplay.HandleException(ex);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs a stored procedure in the connection string's default database, since no database
        /// switch is made here. It returns the procedure's RETURN value instead of a row count.
        /// </summary>
        public static int ExecuteNonQuery(string storedProcedureName,
            SqlParameter[] parameters)
        {
            // A new return-value parameter is made on each call, so it never collides with the
            // caller's parameters or with another call.
            SqlParameter returnValue = new SqlParameter(Resources.PrivateStrings.Resources.SQL_PARAM_RETURNVAL,
                SqlDbType.Int)
            {
                Direction = ParameterDirection.ReturnValue
            };
            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(storedProcedureName, conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }
                    cmd.Parameters.Add(returnValue);
                    try
                    {
                        conn.Open();
                        cmd.ExecuteNonQuery();
                    }
                    catch (System.Exception ex)
                    {
                        // This catch logs the error and passes it to ExceptionDisplay but does not
                        // rethrow, so control continues to the return below.
                        string pSql = GetParameterString(parameters);

                        var log = new SSMS_ClientLogger();
                        log.LogError(Storage.Terms.Properties.Resources.OPERATION_DB_EXECUTE_STOREDPROC,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_EXECUTE_STOREDPROC,
                                storedProcedureName, pSql, conn.ConnectionString));
                        ExceptionDisplay.HandleException(ex);

                        Trace.WriteLine(conn, "Connection");
                    }
                }
            }

            // If the procedure runs and returns 3, Value holds 3 and 3 is returned. If the call
            // fails before a value is set, Value stays null and -1 is returned.
            return (int)(returnValue.Value ?? -1);
        }

        /// <summary>
        /// Runs a stored procedure and lets the caller's function read the result rows. The reader
        /// is disposed as soon as the function returns, so the function must finish reading and
        /// must not hand the reader back. Errors are logged and rethrown without going to
        /// ExceptionDisplay.
        /// </summary>
        public static T ExecuteStoredProcedure<T>(string storedProcedureName,
            SqlParameter[] parameters, Func<SqlDataReader, T> function)
        {
            T function_result;

            using (var conn = new SqlConnection(ConnectionString()))
            {
                SqlParameter returnValue = new SqlParameter(Resources.PrivateStrings.Resources.SQL_PARAM_RETURNVAL,
                    SqlDbType.Int)
                {
                    Direction = ParameterDirection.ReturnValue
                };

                using (var cmd = new SqlCommand(storedProcedureName, conn))
                {
                    cmd.CommandType = CommandType.StoredProcedure;
                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }
                    cmd.Parameters.Add(returnValue);

                    try
                    {
                        conn.Open();
                        using (SqlDataReader rdr = cmd.ExecuteReader())
                        {
                            // The function runs inside the try block, so exceptions it throws are
                            // also logged as stored procedure failures.
                            function_result = function.Invoke(rdr);
                        }
                    }
                    catch (System.Exception)
                    {
                        string pSql = GetParameterString(parameters);
                        var log = new SSMS_ClientLogger();
                        log.LogError(Storage.Terms.Properties.Resources.OPERATION_DB_EXECUTE_STOREDPROC,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_EXECUTE_STOREDPROC,
                                storedProcedureName, pSql, conn.ConnectionString));

                        Trace.WriteLine(conn, "Connection");

                        throw;
                    }

                    return function_result;
                }
            }
        }

        /// <summary>
        /// Closing the returned reader closes its connection (CommandBehavior.CloseConnection), so the
        /// caller disposes only the reader. On failure the command and connection are disposed here.
        /// </summary>
        public static SqlDataReader ExecuteStoredProcedure(string storedProcedureName, params SqlParameter[] parameters)
        {
            // The connection is not in a using block because it must outlive this method. The
            // returned reader closes it through CommandBehavior.CloseConnection.
            var conn = new SqlConnection(ConnectionString());

            SqlParameter returnValue = new SqlParameter(Resources.PrivateStrings.Resources.SQL_PARAM_RETURNVAL,
                SqlDbType.Int)
            {
                Direction = ParameterDirection.ReturnValue
            };
            var cmd = new SqlCommand(storedProcedureName, conn);
            cmd.CommandType = CommandType.StoredProcedure;

            foreach (SqlParameter param in parameters)
            {
                cmd.Parameters.Add(param);
            }
            cmd.Parameters.Add(returnValue);

            try
            {
                conn.Open();
                // After a successful call, ownership of both the command and the connection passes
                // to the caller's reader.
                return cmd.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch (System.Exception)
            {
                string pSql = GetParameterString(parameters);
                var log = new SSMS_ClientLogger();
                log.LogError(Storage.Terms.Properties.Resources.OPERATION_DB_EXECUTE_STOREDPROC,
                    Logger.TraceFile.TraceStatus.Error,
                    string.Format(Storage.Terms.Properties.Resources.ERROR_DB_EXECUTE_STOREDPROC,
                        storedProcedureName, pSql, conn.ConnectionString));

                Trace.WriteLine(conn, "Connection");

                // The command and connection are disposed only on this failure path; on success
                // the reader's close releases the connection.
                cmd.Dispose();
                conn.Dispose();

                throw;
            }
        }

        /// <summary>
        /// Adds the command's rows to the caller's table instead of a new one, so any rows already
        /// in the table stay. The connection is switched to the database first if it differs.
        /// </summary>
        public static void FillDataTable(DataTable dataTable, string command, string database,
            string tableName, CommandType commandType)
        {
            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(command, conn))
                {
                    // The timeout is 600 seconds (ten minutes) instead of the SqlCommand default
                    // of 30, which allows for long-running queries.
                    cmd.CommandTimeout = 600;
                    cmd.CommandType = commandType;
                    var ads = new SqlDataAdapter(cmd);

                    try
                    {
                        conn.Open();
                        if (conn.Database != database)
                        {
                            conn.ChangeDatabase(database);
                        }
                        // The connection is already open, so the adapter leaves it open after
                        // filling; the using block closes it.
                        ads.Fill(dataTable);
                    }
                    catch (System.Exception)
                    {
                        var log = new SSMS_ClientLogger();
                        log.LogError(Resources.PublicStrings.Strings.OPERATION_DATABASE_CONNCTING,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION_DETAIL, conn.ConnectionString));

                        Trace.WriteLine(conn, "Connection");

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a new table filled by the command in the given database. The table is named only
        /// after the fill succeeds, so a failed call never returns a partly named table.
        /// </summary>
        public static DataTable GetDataTable(string command, string database,
            string tableName, CommandType commandType)
        {
            // The invariant culture makes the table's sorting and comparisons independent of the
            // user's locale settings.
            var dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };

            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(command, conn))
                {
                    cmd.CommandTimeout = 600;
                    cmd.CommandType = commandType;

                    var ads = new SqlDataAdapter(cmd);

                    try
                    {
                        conn.Open();
                        if (conn.Database != database)
                        {
                            conn.ChangeDatabase(database);
                        }
                        ads.Fill(dataTable);
                    }
                    catch (System.Exception)
                    {
                        var log = new SSMS_ClientLogger();
                        log.LogError(Resources.PublicStrings.Strings.OPERATION_DATABASE_CONNCTING,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION_DETAIL, conn.ConnectionString));

                        Trace.WriteLine(conn, "Connection");

                        throw;
                    }
                }
            }

            dataTable.TableName = tableName;
            return dataTable;
        }

        /// <summary>
        /// This parameterised overload sets no CommandTimeout, so the 30-second SqlCommand default
        /// applies instead of 600.
        /// </summary>
        public static DataTable GetDataTable(string command, string databaseName, string tableName, CommandType commandType,
            SqlParameter[] parameters)
        {
            var dataTable = new DataTable { Locale = CultureInfo.InvariantCulture };

            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(command, conn))
                {
                    cmd.CommandType = commandType;

                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }

                    var ads = new SqlDataAdapter(cmd);

                    try
                    {
                        conn.Open();

                        // Unlike the other overloads, this one always calls ChangeDatabase, even
                        // when the connection is already in databaseName.
                        conn.ChangeDatabase(databaseName);
                        ads.Fill(dataTable);
                    }
                    catch (System.Exception)
                    {
                        var log = new SSMS_ClientLogger();
                        log.LogError(Resources.PublicStrings.Strings.OPERATION_DATABASE_CONNCTING,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION_DETAIL, conn.ConnectionString));

                        Trace.WriteLine(conn, "Connection");

                        throw;
                    }
                }
            }

            dataTable.TableName = tableName;
            return dataTable;
        }

        /// <summary>
        /// Builds one line per parameter from a resource format string filled with the parameter's
        /// name and value. For two parameters it returns two lines, each ending in
        /// Environment.NewLine; an empty array gives an empty string.
        /// </summary>
        public static string GetParameterString(SqlParameter[] parameters)
        {
            string parameterText = string.Empty;

            foreach (SqlParameter p in parameters)
            {
                // A null Value formats as empty text.
                parameterText += string.Format(Storage.Terms.Properties.Resources.SQLPARAMETER_STRING, p.ParameterName, p.Value);
                parameterText += Environment.NewLine;
            }

            return parameterText;
        }

        /// <summary>
        /// Returns the first column of the first row. The result is null when the command returns
        /// no rows, and DBNull.Value when that column is SQL NULL, so callers that cast the result
        /// must allow for both.
        /// </summary>
        public static object GetScalar(string database, string command,
            CommandType commandType, SqlParameter[] parameters)
        {
            object result;

            using (var conn = new SqlConnection(ConnectionString()))
            {
                using (var cmd = new SqlCommand(command, conn))
                {
                    cmd.CommandType = commandType;
                    foreach (SqlParameter param in parameters)
                    {
                        cmd.Parameters.Add(param);
                    }

                    try
                    {
                        conn.Open();
                        if (conn.Database != database)
                        {
                            conn.ChangeDatabase(database);
                        }
                        // Any later rows and columns are discarded by ExecuteScalar.
                        result = cmd.ExecuteScalar();
                        cmd.Dispose();
                        return result;
                    }
                    catch (System.Exception ex)
                    {
                        var log = new SSMS_ClientLogger();
                        log.LogError(Storage.Terms.Properties.Resources.OPERATION_DB_EXECUTESCALAR,
                            Logger.TraceFile.TraceStatus.Error,
                            string.Format(Storage.Terms.Properties.Resources.ERROR_DB_EXECUTESCALAR,
                                command, conn.ConnectionString));
                        ExceptionDisplay.HandleException(ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Passes a new, unopened connection to func, which must open it itself. The connection is
        /// disposed when func returns, so func must not return anything, such as a reader, that
        /// still depends on it.
        /// </summary>
        public static T SQLConnectAction<T>(Func<SqlConnection, T> func)
        {
            using (var conn = new SqlConnection(ConnectionString()))
            {
                return func.Invoke(conn);
            }
        }
    }
}
