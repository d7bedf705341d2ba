/*
 * Base for the per-object processors that copy array objects into database tables. It wraps a
 * StorageObjectDBInterface, forwarding its connection, table name and update helpers to
 * subclasses, and holds the ID each subclass sets after processing.
 */
namespace StorageExplorerServer.ArrayProcessors
{
	using System;
	using System.Data.SqlClient;

	using Logger;
	using StorageTypeLibrary.Units;
	using StorageTypeLibrary.Type;

	internal abstract class Processor
	{
        protected static ILogger Logger = EnvironmentSettings.ServerLogger;
        protected void UpdateIfChanged(string componentIDField, int componentId, string field, string updatedValue)
        {
            DBInterface.UpdateIfChanged(componentIDField, componentId, field, updatedValue);

        }

        protected StorageObjectDBInterface DBInterface { get; private set; }

        protected Processor(StorageObjectDBInterface dbInterface)
        {
            DBInterface = dbInterface;
        }

        protected SqlConnection SQLConnection
        {
            get { return DBInterface.SQLConnection; }
        }

        protected string TableName
        {
            get { return DBInterface.TableName; }
        }

        /// <summary>
        /// Each subclass returns the live status of the array object it wraps.
        /// </summary>
        protected abstract IStatus StorageObjectStatus { get; }

        string _StoredStatus;
        protected string StoredStatus
        {
            get
            {
                if (_StoredStatus == null)
                    _StoredStatus = "TBD";
                return _StoredStatus;
            }
        }
        private void UpdateStoredStatus()
        {

        }

        protected void Debug(string mainStr, params object[] args)
        {
            EnvironmentSettings.ServerLogger.Debug(mainStr, args);
        }

        protected void ProcessConfigInsertError(string tableNameForUser)
        {
            // Insert failures are only logged, not thrown, so the processors carry on and return
            // an ID of -1.
            Logger.Error(Resources.PublicStrings.ERROR_PROCESS_CONFIG_INSERT_FAILED, tableNameForUser);
        }

        /// <summary>
        /// It is left up to the caller to validate that the param id matches the table's id.
        /// </summary>
        protected void UpdateStoredEntry(int rowID, SqlParameter idField, SqlParameter field, object oldVal, object newVal)
        {
            DBInterface.UpdateStoredEntry(rowID, idField, field, oldVal, newVal);
        }

        protected static string EscapeSqlString(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, e.g.
            // it's becomes it''s; null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Subclasses set this to the row ID found or inserted, or -1 when none.
        /// </summary>
        public int ID { get; protected set; }
	}
}
