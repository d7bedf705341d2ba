using System.Collections.Generic;
using Storage.Terms.Resources;

namespace StorageExplorer.Common
{
    /// <summary>
    ///     Represents a SQL Server database.  This is not the same
    ///     as the Microsoft.SqlServer.Management.Smo.Database object.
    /// </summary>
    public class Database
    {
        /// <summary>
        ///     Underlying compatibility level of database.
        /// </summary>
        private readonly int compatibilityLevel;

        /// <summary>
        ///     Available if and only if <see cref="state" /> == 0
        ///     and <see cref="compatabilityLevel" /> >= 90, meaning
        ///     database is available and it is SQL Server 2005 or
        ///     later version.
        /// </summary>
        private readonly bool compatible;

        /// <summary>
        ///     Database identifier.
        /// </summary>
        private readonly int databaseId;

        /// <summary>
        ///     Database name.
        /// </summary>
        private readonly string name;

        /// <summary>
        ///     Database data files.
        /// </summary>
        private List<DatabaseFile> files = new List<DatabaseFile>();

        /// <summary>
        ///     Initialize instance from database data.
        /// </summary>
        /// <param name="databaseId">
        ///     Database identifier.
        /// </param>
        /// <param name="name">
        ///     Database name.
        /// </param>
        /// <param name="state">
        ///     Database state, normal is 0.
        /// </param>
        /// <param name="compatibilityLevel">
        ///     Database compatabilify level, SQL Server 2005 is 9.0,
        ///     SQL Server 2000 is 8.0.
        /// </param>
        public Database(int databaseId, string name, int state, byte compatibilityLevel)
        {
            // The name must be set before LoadFiles runs, because the file query is executed in
            // that database.
            this.databaseId = databaseId;
            this.name = name;
            this.compatibilityLevel = compatibilityLevel;

            // The compatible field must be assigned before the property below is read. For
            // example, level 80 or a nonzero state leaves Files empty, while level 90 or 100 with
            // state 0 loads it.
            compatible = compatibilityLevel >= 90 && state == 0;
            if (Compatible)
            {
                // Loading queries the server, so constructing a compatible instance costs a round
                // trip.
                LoadFiles();
            }
        }

        /// <summary>
        ///     Database identifier.
        /// </summary>
        public int DatabaseId
        {
            get { return databaseId; }
        }

        /// <summary>
        ///     Database name.
        /// </summary>
        public string Name
        {
            get { return name; }
        }

        /// <summary>
        ///     Database data files.
        /// </summary>
        public List<DatabaseFile> Files
        {
            get { return files; }
            set { files = value; }
        }

        /// <summary>
        ///     Indicates database compatibility.  True if database
        ///     is at SQL Server 2005 compatibility level or later
        ///     and has a status of normal.
        /// </summary>
        /// <value>
        ///     Available if and only if <see cref="state" /> == 0
        ///     and <see cref="compatabilityLevel" /> >= 90, meaning
        ///     database is available and it is SQL Server 2005 or
        ///     later version.
        /// </value>
        public bool Compatible
        {
            get { return compatible; }
        }

        /// <summary>
        ///     Database compatibility level.
        /// </summary>
        /// <value>
        ///     SQL Server 2005 is 9.0, <br />
        ///     SQL Server 2000 is 8.0.
        /// </value>
        public int CompatibilityLevel
        {
            get { return compatibilityLevel; }
        }

        public void Refresh()
        {
        }

        /// <summary>
        /// This reads the size cached by LoadFiles and does not re-query. When no file has this id,
        /// Find returns null and the property access throws NullReferenceException.
        /// </summary>
        public int FileSize(int fileId)
        {
            DatabaseFile file = files.Find(delegate (DatabaseFile candidate)
            {
                return candidate.FileId == fileId;
            });

            return file.Size;
        }

        /// <summary>
        ///     Database file size.
        /// </summary>
        /// <param name="databaseFile">
        ///     Database file to return size for.
        /// </param>
        /// <returns>
        ///     Database file size.
        /// </returns>
        internal int GetSize(DatabaseFile databaseFile)
        {
            // The size is queried live in this database, unlike the cached value used by FileSize.
            string statementText = Resources.PrivateStrings.Resources.SQL_FILE_SIZE;
            object result = DataAccess.GetScalar(name, statementText, System.Data.CommandType.Text,
                new[] { new System.Data.SqlClient.SqlParameter(DatabaseStrings.FIELD_FILEID, databaseFile.FileId) });

            // Unboxing requires an int result. A null, DBNull or bigint result throws
            // InvalidCastException.
            return (int)result;
        }

        /// <summary>
        ///     Initialize list of <see cref="DatabaseFile" /> from
        ///     database table data.
        /// </summary>
        private void LoadFiles()
        {
            string statementText = Resources.PrivateStrings.Resources.SQL_FILES;

            var data = DataAccess.GetDataTable(statementText, name, "Files", System.Data.CommandType.Text);
            foreach (System.Data.DataRow row in data.Rows)
            {
                // Each unboxing cast below requires the column to be exactly int. A bigint or NULL
                // value throws InvalidCastException and aborts the constructor.
                var file = new DatabaseFile((int)row[DatabaseStrings.FIELD_FILEID], this);
                file.FileGroup = row[DatabaseStrings.FIELD_DBFILES_GRPNAME].ToString();
                file.Name = row[DatabaseStrings.FIELD_DBFILES_NAME].ToString();
                file.PhysicalName = row[Resources.PrivateStrings.Resources.FIELD_PHYSICAL_NAME].ToString();
                file.Size = (int)row[DatabaseStrings.FIELD_DBFILES_SIZE];
                file.TotalExtents = (int)row[DatabaseStrings.FIELD_DBFILES_EXTNTSTOTAL];
                file.UsedExtents = (int)row[DatabaseStrings.FIELD_DBFILES_EXTNTSUSED];

                files.Add(file);
            }
        }
    }
}
