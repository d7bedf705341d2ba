namespace Utilities.Database
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    #endregion Using Directives

    /// <summary>
    ///     Database Items are described for global use as directly related (fundamental) to a SQL Database configuration /
    ///     operation.
    ///     They will contain all the field mappings necessary for a Database Source such as SQL
    /// </summary>
    public abstract class EntityItem
    {
        #region Properties

        /// <summary>
        ///     The database instance mappings for this entity
        /// </summary>
        public abstract List<string> FieldNames { get; }

        /// <summary>
        /// DoDelete uses this key value to find the entity's row.
        /// </summary>
        public abstract int ID { get; protected set; }

        public abstract string IDFieldName { get; }

        /// <summary>
        ///     If this "Entity" or Table has been created in the database
        /// </summary>
        public bool StoredInDatabase
        {
            // Only NEEDS_CREATED and DELETED count as absent. Any other status counts as stored.
            get { return DatabaseStatus != DatabaseItemStatus.NEEDS_CREATED && DatabaseStatus != DatabaseItemStatus.DELETED; }
        }

        /// <summary>
        ///     The "Table" name in the database for this entity
        /// </summary>
        public abstract string TableName { get; }
 
        #endregion Properties

        /// <summary>
        /// DoCreate and DoUpdate each act from a single status and set IN_SYNCH only after their
        /// Impl returns.
        /// </summary>
        public abstract DatabaseItemStatus DatabaseStatus { get; protected set; }
        #region Methods

        /// <summary>
        /// A zero TimeSpan maps to null, so it is stored as no value. Any other value uses the
        /// constant format, e.g. 90 seconds gives "00:01:30".
        /// </summary>
        protected static string FromTimeSpan(TimeSpan timeSpanValue)
        {
            if (timeSpanValue == default(TimeSpan))
                return null;
            return timeSpanValue.ToString();
        }

        protected static TimeSpan SecondsToTimeSpan(object dbValue)
        {
            // Fractional values are rounded to a whole number of seconds. DBNull throws
            // InvalidCastException.
            var valueInSeconds = Convert.ToInt32(dbValue);
            return TimeSpan.FromSeconds(valueInSeconds);
        }

        /// <summary>
        ///     This utility method allows EntityItem subclasses a simple semantically correct way of populating their internal
        ///     state.
        /// </summary>
        /// <param name="sqlConnection"></param>
        /// <param name="tablename"></param>
        /// <param name="fieldNames"></param>
        /// <returns></returns>
        protected static DataTable SelectStar(SqlConnection sqlConnection, string tablename, string[] fieldNames)
        {
            // The field names become the column list, e.g. {"A","B"} gives "A, B".
            var s = string.Join(Constants.FIELD_JOIN_STRING, fieldNames);
            // The query always runs against StorageExplorer, whatever the connection's current
            // database. The table name is bracketed; the field names are not.
            var queryString = string.Format("Use [StorageExplorer] SELECT {0} FROM [{1}]", s, tablename);
            return SQLUtilities.GetDataTable(queryString, sqlConnection);
        }

        /// <summary>
        ///     This utility method allows for representation of database time spans in actual UI friendly Timespans (ie. how long
        ///     does this job last)
        /// </summary>
        /// <param name="timeSpan"></param>
        /// <returns></returns>
        protected static int TimeSpanToSeconds(TimeSpan timeSpan)
        {
            // The value is floored, so 90.9 seconds gives 90.
            return (int) Math.Floor(timeSpan.TotalSeconds);
        }

        /// <summary>
        ///     This utility method allows EntityItem serialization of dates, and handles nulls dates appropriately.
        /// </summary>
        /// <param name="entityRow"></param>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        protected static DateTime ToDateTime(DataRow entityRow, string fieldName)
        {
            // DBNull and null both return default(DateTime), so callers cannot tell a missing date
            // from DateTime.MinValue.
            if (entityRow[fieldName] != DBNull.Value && entityRow[fieldName] != null)
            {
                return Convert.ToDateTime(entityRow[fieldName]);
            }
            return default(DateTime);
        }

        /// <summary>
        ///     Converts the given database value to a representation of given value as a TimeSpan
        /// </summary>
        /// <param name="dbValue"></param>
        /// <returns></returns>
        protected static TimeSpan ToTimeSpan(object dbValue)
        {
            if (Convert.IsDBNull(dbValue))
            {
                return default(TimeSpan);
            }
            // Any value other than DBNull must already be a TimeSpan, or the cast throws
            // InvalidCastException.
            return (TimeSpan) dbValue;
        }

        /// <summary>
        ///     This method allows DatabaseItem subclasses to define in their own way how to Create themselves into the database.
        ///     This allows
        ///     for commonality in the entity management code.
        /// </summary>
        /// <param name="sqlConnection"></param>
        protected abstract void CreateImpl(SqlConnection sqlConnection);

        /// <summary>
        ///     Deletes this entity from the database and marks it as deleted.
        /// </summary>
        /// <param name="sqlConnection"></param>
        public void DoDelete(SqlConnection sqlConnection)
        {
            // The ID is written into the statement as a number. The status changes only if the
            // delete does not throw.
            SQLUtilities.RunNonQuery(sqlConnection, string.Format("DELETE FROM {0} WHERE {1} = {2}", TableName, IDFieldName, ID));
            //Update Status
            DatabaseStatus = DatabaseItemStatus.DELETED;
        }

        /// <summary>
        ///     Allows you to create this entity in the database at any given time IF it has not been already.
        /// </summary>
        /// <param name="sqlConnection"></param>
        public void DoCreate(SqlConnection sqlConnection)
        {
            // Only NEEDS_CREATED entities are created, so repeated calls do nothing.
            if (DatabaseStatus != DatabaseItemStatus.NEEDS_CREATED)
                return;
            CreateImpl(sqlConnection);
            DatabaseStatus = DatabaseItemStatus.IN_SYNCH;
        }

        /// <summary>
        ///     This method allows DatabaseItem subclasses to define in their own way how to Update themselves into the database.
        ///     This allows
        ///     for commonality in the entity management code.
        /// </summary>
        /// <param name="sqlConnection"></param>
        protected abstract void UpdateImpl(SqlConnection sqlConnection);

        /// <summary>
        /// Allows you to update this entity in the database at any given time that it has not been updated
        /// </summary>
        /// <param name="sqlConnection"></param>
        public void DoUpdate(SqlConnection sqlConnection)
        {
            // Only NEEDS_UPDATED entities are written. If UpdateImpl throws, the status stays
            // unchanged and the update can be retried.
            if (DatabaseStatus != DatabaseItemStatus.NEEDS_UPDATED)
                return;
            UpdateImpl(sqlConnection);
            DatabaseStatus = DatabaseItemStatus.IN_SYNCH;
        }

        /// <summary>
        /// This is an overload, not an override of object.Equals. Status is compared too, so the
        /// same row in two states is unequal.
        /// </summary>
        public bool Equals(EntityItem obj)
        {
            if (obj == null) return false;
            var other = obj as EntityItem;
            if (other == null) return false;
            return TableName == other.TableName && IDFieldName == other.IDFieldName && ID == other.ID && DatabaseStatus == other.DatabaseStatus;
        }
        #endregion Methods
    }
}
