using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Utilities.Database
{
    /// <summary>
    /// Picks a chain of migration paths from FromVersion to ToVersion and runs it.
    /// </summary>
    public class MigrationWorker
    {
        /// <summary>
        /// Represents the list of migrations that must be executed for master in order to arrive at the latest DB version
        /// </summary>
        private List<MigrationPath> _MigrationChain;
        private List<MigrationPath> _AllMigrationPaths;
        private Version _FromVersion;
        private Version _ToVersion;

        protected static Logger.ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();

        /// <summary>
        /// Initializes a new instance of the <see cref="MigrationWorker"/> class.
        /// </summary>
        /// <param name="allMigrationPaths">All migration paths.</param>
        /// <param name="fromVersion">From version.</param>
        /// <param name="toVersion">To version.</param>
        public MigrationWorker(List<MigrationPath> allMigrationPaths, Version fromVersion, Version toVersion)
        {
            _AllMigrationPaths = allMigrationPaths;
            _FromVersion = fromVersion;
            _ToVersion = toVersion;
        }

        public delegate void MigrateDelegate(SqlConnection connection);

        /// <summary>
        /// Gets a value indicating whether [needs exclusivity].
        /// </summary>
        /// <value><c>true</c> if [needs exclusivity]; otherwise, <c>false</c>.</value>
        public bool NeedsExclusivity
        {
            // Reading this builds the chain if it has not been built yet.
            get { return MigrationChain.Any(path => path.NeedsExclusivity); }
        }

        /// <summary>
        /// Gets all migration paths.
        /// </summary>
        /// <value>All migration paths.</value>
        private List<MigrationPath> AllMigrationPaths
        {
            get { return _AllMigrationPaths; }
            set { _AllMigrationPaths = value; }
        }

        /// <summary>
        /// Gets from version.
        /// </summary>
        /// <value>From version.</value>
        private Version FromVersion
        {
            get { return _FromVersion; }
            set { _FromVersion = value; }
        }

        /// <summary>
        /// Gets the migration chain.
        /// </summary>
        /// <value>The migration chain.</value>
        private List<MigrationPath> MigrationChain
        {
            // The chain is built once and cached, so later changes to the path list are not seen.
            get { return _MigrationChain ?? (_MigrationChain = BuildMigrationChain()); }
        }

        /// <summary>
        /// Gets to version.
        /// </summary>
        /// <value>To version.</value>
        private Version ToVersion
        {
            get { return _ToVersion; }
            set { _ToVersion = value; }
        }

        /// <summary>
        /// Runs the migrations.
        /// </summary>
        /// <param name="connection">The connection.</param>
        public void RunMigrations(SqlConnection connection)
        {
            // Building the chain throws first when no path lies in range or a version along the
            // way has no outgoing path. An empty chain here means FromVersion is not below
            // ToVersion.
            List<MigrationPath> chain = MigrationChain;
            // Potentially "complete" migration requests from older versions
            if (chain.Count == 0 || ToVersion != chain[chain.Count - 1].To)
            {
                throw new Exception("No migration found from " + FromVersion + " to " + ToVersion);
            }

            try
            {
                // Paths run in chain order, and each one sees the schema left by the one before
                // it.
                var migrator = new UpdateTransaction2(chain);
                migrator.executeUpdate(connection);
                Logger.Info("Migration from database version "+ FromVersion +" to "+ ToVersion +" successful.");
            }
            catch (Exception x)
            {
                // The failure is logged, then rethrown unchanged to the caller.
                Logger.Error("Migration to database version " + ToVersion + " failed, transaction rolled back.", x);
                throw;
            }
        }

        /// <summary>
        /// For each source version, keeps the path that covers the most versions. Then it walks
        /// from FromVersion, taking that longest step each time.
        /// </summary>
        private List<MigrationPath> BuildMigrationChain()
        {
            var bestTo = new Dictionary<Version, MigrationPath>();

            // First, obtain a list of paths where the target version is within range, 
            // and the source version is within range
            List<MigrationPath> pathList =
                AllMigrationPaths.FindAll(path => path.From >= FromVersion &&
                                                                              path.To <= ToVersion);

            // First throws InvalidOperationException when no path lies in range.
            Version fromVersion = pathList.First().From;
            foreach (MigrationPath path in pathList)
            {
                if (bestTo.ContainsKey(path.From))
                {
                    MigrationPath previousBest = bestTo[path.From];
                    // On equal spans, the later path in the list replaces the earlier one.
                    bestTo[path.From] = previousBest.Span > path.Span ? previousBest : path;
                }
                else
                {
                    bestTo[path.From] = path;
                }
                Logger.Debug("Best Path So far: {0}", bestTo[path.From]);
            }
            var migrationChain = new List<MigrationPath>();
            // Only Major and Minor are kept, so a path whose From has build or revision numbers is
            // never found from here.
            Version currentPath = new Version(FromVersion.Major, FromVersion.Minor);

            // Every path in range has a To no greater than ToVersion, so the walk cannot
            // overshoot.
            while (currentPath < ToVersion)
            {
                // Throws KeyNotFoundException when no path starts at the current version.
                var migration = bestTo[currentPath];

                migrationChain.Add(migration);
                Logger.Debug("Adding to the chain: {0}", migration);
                currentPath = migration.To;
            }
            return migrationChain;
        }
    }
}
