/*
 * Finds the host name and IP address of the machine a SQL Server instance runs on, and logs its
 * steps through the server logger. GetHostname opens a connection to the master database and uses
 * GetServerProperty to ask whether the server is clustered. A clustered server returns its own
 * ServerName; otherwise the local machine name is returned. LookupIPFromHost accepts a literal
 * address or a host name and resolves names through DNS. When DNS gives no single usable
 * candidate, it falls back to LookupIpFromServer, which asks SQL Server for the address over a new
 * connection. GetHostname rethrows a failed connection open but turns any later failure into null,
 * and LookupIPFromHost turns every failure inside its body into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Diagnostics;
using System.Management.Automation.Runspaces;
using System.Management.Automation;
using System.Data;
using Logger;
using StorageExplorerServer.Exceptions;
using Storage.Terms.Resources;
using Storage.Terms.Properties;

namespace StorageExplorerServer
{
    //since this where we share a debugger with SSMS
    //we must log everything in our own log becuase
    //the SSMS shared log will interfere with our logging
    public class SSMSUtility
    {
        /// <summary>
        /// Set once by the constructor from EnvironmentSettings.ServerLogger; every method writes
        /// its warnings and debug traces here.
        /// </summary>
        private ILogger Logger; 

        public SSMSUtility()
        {
            Logger = EnvironmentSettings.ServerLogger;
        }
               
        public string GetHostname()
        {

            // The using block disposes the connection on every exit path, including the returns
            // and the throw below.
            using (SqlConnection conn = new SqlConnection(SqlCommon.GetMasterDatabaseConnectionString()))
            {
                try
                {
                    conn.Open();
                }
                catch (Exception ex)
                {
                    // The full exception is logged, then rethrown as a data access exception with
                    // the short message and the original as inner exception. This throw is outside
                    // the second try, so callers see the exception instead of a null.
                    Logger.Warning(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION, new object[] { ex.ToString() });
                    throw new StorageExplorerServer.Exceptions.StorageExplorerDataAccessException(Storage.Terms.Properties.Resources.ERROR_DB_CONNECTION_QUICK, ex);
                }

                try
                {
                    // Asks for the isClustered property under the column alias cloistered.
                    // GetServerProperty either returns exactly one non-null value or throws.
                    List<string> serverProperty = GetServerProperty(conn, "isClustered", "cloistered");

                    // A value of 1 returns the server's ServerName property; any other number
                    // returns the local machine name.
                    if (Convert.ToInt32(serverProperty[0]) == 1)
                    {
                        serverProperty = GetServerProperty(conn, "ServerName", "name");
                        return serverProperty[0];
                    }
                    else
                    {
                        return System.Environment.MachineName;
                    }
                }
                catch
                {
                    // Any failure from the property queries or from Convert, including a
                    // non-numeric value, yields null, so callers must handle a null host name.
                    return null;
                }
            }
        }

        //this will throw an error if it can't find the server property
        //or if the dbvalue is null
        private List<string> GetServerProperty(SqlConnection conn, string serverProperty, string selectAsName)
        {
            // outputCol tells SqlCommon.GetSqlQuery which result column to read; here it holds
            // only the alias the query selects the property as.
            List<string> outputCol = new List<string>();
            List<string> SqlLookupQueryResult = new List<string>();

            // The resource query is formatted with the property name as {0} and the column alias
            // as {1}.
            String sqlLookupQuery = String.Format(Storage.Terms.Resources.DatabaseStrings.SELECT_SQLSERVER_PROPERTY, serverProperty, selectAsName);

            outputCol.Add(selectAsName);

            SqlLookupQueryResult = SqlCommon.GetSqlQuery(conn,
                 sqlLookupQuery,
                 outputCol,
                 false);

            if (SqlLookupQueryResult.Count != 1)
            {
                string message = String.Format(StorageExplorerServer.Resources.PublicStrings.ERROR_SRVR_PROPERTY_NOT_FOUND, serverProperty);
                throw new StorageExplorerDataAccessException(message);
            }

            if (SqlLookupQueryResult[0] == null)
            {
                string message = String.Format(StorageExplorerServer.Resources.PublicStrings.ERROR_SRVR_PROPERTY_IS_NULL, serverProperty);
                throw new StorageExplorerDataAccessException(message);
            }

            return SqlLookupQueryResult;
        }

        /// <summary>
        /// Asks SQL Server for this host's address over a new master connection. A failed open
        /// throws, and LookupIPFromHost catches that and returns an empty string.
        /// </summary>
        private String LookupIpFromServer()
        {
            Logger.Debug("Using SQLServer to determine the ip address of this host");

            using (SqlConnection conn = new SqlConnection(SqlCommon.GetMasterDatabaseConnectionString()))
            {
                conn.Open();

                String sqlLookupQuery = Storage.Terms.Resources.DatabaseStrings.SELECT_SYS_NET_ADDRESS;

                DataTable table = SqlCommon.GetDataTable(sqlLookupQuery, conn);

                // Only exactly one row is accepted. Zero or several rows are logged with the count
                // and give an empty string, the same value callers get for other lookup failures.
                if (table.Rows.Count != 1)
                {
                    Logger.Error(Storage.Terms.Properties.Resources.ERROR_DBQUERY_SERVER_IP_ADDR_NUM, table.Rows.Count);
                    return string.Empty;
                }
                else
                {
                    Logger.Debug("Found the ip address: " + table.Rows[0][0]);
                    // The first column of the single row is the address, returned in its string
                    // form.
                    return table.Rows[0][0].ToString();
                }
            }
        }

        public string LookupIPFromHost(string serverName)
        {
            // see if we have an ip address of we have a hostname

            try
            {
                IPAddress staticIP = null;
                Logger.Debug("Server passed: " + serverName);

                //first try to parse the ip address
                try
                {
                    // A literal IPv4 or IPv6 address is returned in IPAddress's text form without
                    // any DNS query. A parse failure is only logged at debug level, and the lookup
                    // continues with DNS.
                    staticIP = IPAddress.Parse(serverName);
                    return staticIP.ToString();
                }
                catch
                {
                    Logger.Debug(Storage.Terms.Properties.Resources.ERROR_IP_ADDRESS_FORMAT, serverName);
                }

                IPHostEntry hostEntry = null;
                hostEntry = Dns.GetHostEntry(serverName);

                int count;

                //check for multiple choices, prefer our shared public address
                if (hostEntry.AddressList.Count() > 1)
                {
                    Logger.Debug("Address list came back with more than 1 entry.  Will try using SQLServer query.");
                    // Keeps only the IPv4 entries of the DNS answer.
                    var hits = from ipv4Addr in hostEntry.AddressList where ipv4Addr.AddressFamily == AddressFamily.InterNetwork
                               select ipv4Addr;

                    // SkipWhile drops only the leading run of null or link-local addresses, so one
                    // that follows a usable address stays in the sequence. Example: an answer with
                    // one IPv6, one link-local IPv4 and one routable IPv4 filters down to the
                    // routable IPv4. The count is then 1, and that address is returned.
                    hits = hits.SkipWhile((ipv4Addr) =>
                    {
                        return (ipv4Addr == null || ipv4Addr.ToString().StartsWith("169.254"));
                    });

                    count = hits.Count((c) =>
                    {
                        return (c != null);
                    });

                    // Exactly one usable IPv4 address is returned directly. With none or with
                    // several, the candidates are logged and SQL Server is asked instead.
                    if (count == 1)
                    {
                        return hits.First().ToString();
                    }

                    foreach (IPAddress address in hits)
                    {
                        Logger.Debug("Found DNS match from multi-value list: " + address.ToString());
                    }
                    
                    return LookupIpFromServer();
                }

                //just get the 1 dns mapping
                else if (hostEntry.AddressList.Count() == 0)
                {
                    // An empty DNS answer is logged at info level and gives an empty string.
                    Logger.Info(Storage.Terms.Properties.Resources.ERROR_HOST_ADDR_QUERY);
                    return string.Empty;
                }
                else
                {
                    // With a single DNS entry no IPv4 or link-local filtering is done, so the
                    // result may be an IPv6 or link-local address.
                    Logger.Debug("Found DNS match: " + hostEntry.AddressList.First().ToString());
                    return hostEntry.AddressList.First().ToString();
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into an empty string, including DNS
                // resolution failures and errors from LookupIpFromServer.
                Logger.Info(Storage.Terms.Properties.Resources.ERROR_HOST_ADDR_QUERY + " " + ex.Message);
                Logger.Debug("Final catch");
                return string.Empty;
            }

        }
    }   
}
