/*
 * Process-wide singleton around one SMO Server. Initialize or ReInitialize sets it up, and get()
 * returns it. It lazily creates the job and standard alert managers and one shared open
 * connection. It also hands out fresh, unopened connections, and the UsingSQLConnection helpers
 * dispose these after the caller's delegate runs. Registered alert type managers are kept in a
 * list without duplicates.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alerting.Alerting.Jobs;
using Microsoft.SqlServer.Management.Common;
using Microsoft.SqlServer.Management.Smo;

namespace Alerting.Alerting
{
  public class AlertManager
  {
    private static AlertManager _Manager;
    private List<AlertTypeManager> _AlertTypeManagers;
    private JobAlertManager _JobAlertManager;
    private SqlConnection _SQLConnection;
    private StandardAlertManager _StandardAlertManager;

    public JobAlertManager JobAlertManager
    {
      get {
        if (_JobAlertManager == null) {
          _JobAlertManager = new JobAlertManager();
        }
        return _JobAlertManager;
      }
    }
    public Server Server { get; private set; }

    public SqlConnection SQLConnection
    {
      get {
        if (_SQLConnection == null) {
          // The connection string comes from the SMO server's connection context. This connection
          // is opened once and then reused by every caller of the property.
          _SQLConnection = new SqlConnection(((ConnectionSettings)Server.ConnectionContext).ConnectionString );
          _SQLConnection.Open();
        }

        return _SQLConnection;
      }
    }

    public StandardAlertManager StandardAlertManager
    {
      get {
        if (_StandardAlertManager == null) {
          _StandardAlertManager = new StandardAlertManager();
        }
        return _StandardAlertManager;
      }
    }

    private List<AlertTypeManager> AlertTypeManagers
    {
      get {
        if (_AlertTypeManagers == null) {
          _AlertTypeManagers = new List<AlertTypeManager>();
        }
        return _AlertTypeManagers;
      }
    }

    private AlertManager( Server server )
    {
      Server = server;
    }

    #region Static members

    /// <summary>
    /// Throws unless Initialize or ReInitialize has run first.
    /// </summary>
    public static AlertManager get()
    {
      if (_Manager == null) {
        throw new Exception("Alert Manager has yet to be initialized");
      }
      return _Manager;
    }

    public static void Initialize( Server server )
    {
      // A later call with a different server is ignored. ReInitialize is the way to replace the
      // instance.
      if (_Manager == null) {
        _Manager = new AlertManager(server);
      }
    }

    public static bool IsInitialized()
    {
      return _Manager != null;
    }

    public static void ReInitialize( Server server )
    {
      // Always builds a new instance, so its lazily created managers and connection start again.
      // Code still holding the old instance keeps using it.
      _Manager = new AlertManager(server);
    }

    #endregion Static members

    #region Connection related

    public SqlConnection CreateSQLConnection()
    {
      var newBuilder = new SqlConnectionStringBuilder(((ConnectionSettings)Server.ConnectionContext).ConnectionString);
      // Differs from CreateSQLMasterConnection only by forcing the StorageExplorer catalog.
      // Neither method opens the connection it returns.
      newBuilder.InitialCatalog = "StorageExplorer";

      return new SqlConnection(newBuilder.ConnectionString);
    }

    public SqlConnection CreateSQLMasterConnection()
    {
      // Keeps whatever initial catalog the server's connection string already names.
      return new SqlConnection(((ConnectionSettings)Server.ConnectionContext).ConnectionString);
    }

    #endregion Connection related

    #region Alerting Functions

    public void GenerateAlerts(List<AlertNotification> notifications)
    {
      
    }

    #endregion Alerting Functions


    public void RegisterAlertTypeManager( AlertTypeManager alertTypeManager )
    {
      // Duplicates are detected with Contains, which relies on the manager's Equals.
      if (!AlertTypeManagers.Contains(alertTypeManager)) {
        AlertTypeManagers.Add(alertTypeManager);
      }
    }

    public void UsingSQLConnection( Action<SqlConnection> workWithSqlConnection )
    {
      // The connection is disposed even if the delegate throws. It is not opened here, so the
      // delegate must open it itself.
      using (SqlConnection connection = CreateSQLConnection()) {
        workWithSqlConnection.Invoke(connection);
      }
    }

    public T UsingSQLConnection<T>( Func<SqlConnection, T> workWithSqlConnection )
    {
      T rv = default(T);
      using (SqlConnection connection = CreateSQLConnection()) {
        rv = workWithSqlConnection.Invoke(connection);
      }
      return rv;
    }
  }
}
