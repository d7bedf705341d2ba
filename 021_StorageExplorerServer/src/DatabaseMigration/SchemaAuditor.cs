using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using GeneralStorageAccess.Database;
using Storage.Terms.Resources;
using Utilities.Database;

namespace StorageExplorerServer.DatabaseMigration
{
    /// <summary>
    /// Compares the Storage Explorer database's schema version (Configuration row 2) with the one this
    /// snap-in writes, and runs the upgrade scripts between them.
    /// </summary>
    public class SchemaAuditor
    {
        /// <summary>The schema version that this snap-in creates and writes.</summary>
        public static readonly Version CurrentVersion = new Version(1, 26);

        private const string UPDATE_VERSION = "UPDATE Configuration SET Description = @version WHERE Configuration_ID = 2";
        private const string DELETE_VERSION = "DELETE FROM Configuration WHERE Configuration_ID = 2";

        private static readonly List<MigrationPath> Paths = new List<MigrationPath>
        {
            new MigrationPath(new Version(1, 22), new Version(1, 25), connection =>
            {
                SQLUtilities.RunNonQuery(connection, DatabaseStrings.SCRIPT_UPGRADE_SCRIPT_22_TO_25);
                SetVersion(connection, new Version(1, 25));
            }),
            // The 25 to 26 script writes the new version row itself.
            new MigrationPath(new Version(1, 25), new Version(1, 26), connection =>
            {
                SQLUtilities.RunNonQuery(connection, DELETE_VERSION);
                SQLUtilities.RunNonQuery(connection, string.Format(DatabaseStrings.SCRIPT_UPGRADE_SCRIPT_25_TO_26,
                    "Configuration", "2, '" + new Version(1, 26) + "'"));
            })
        };

        /// <summary>
        /// Upgrades the schema to <see cref="CurrentVersion"/> when it is older.
        /// </summary>
        /// <exception cref="Exception">no upgrade leads from the database's version, or an upgrade script failed.</exception>
        public static void EnsureProperDatabaseVersion(SqlConnection connection)
        {
            decimal stored = DBInterface.Get().GetDatabaseSchemaVersion(connection);
            int major = (int)stored;
            var version = new Version(major, (int)Math.Round((stored - major) * 100));
            if (version.Equals(CurrentVersion))
                return;
            new MigrationWorker(Paths, version, CurrentVersion).RunMigrations(connection);
        }

        private static void SetVersion(SqlConnection connection, Version version)
        {
            using (var command = new SqlCommand(UPDATE_VERSION, connection))
            {
                command.Parameters.AddWithValue("@version", version.ToString());
                command.ExecuteNonQuery();
            }
        }
    }
}
