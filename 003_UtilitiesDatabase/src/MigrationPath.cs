/*
 * One migration step from one Version to another: a delegate that does the work on a connection,
 * plus a flag saying the step needs exclusive access. Span measures how far the step goes, so
 * steps can be compared.
 */
using System;
using System.Data.SqlClient;

namespace Utilities.Database
{
    public class MigrationPath
    {
        private Version _From;
        private ProcessMigration _MigrationProcessor;
        private bool _NeedsExclusivity;
        private Version _To;

        /// <summary>
        /// Steps built with this constructor do not need exclusivity.
        /// </summary>
        public MigrationPath(Version from, Version to, ProcessMigration migrator)
            : this(from, to, migrator, false) {}

        public MigrationPath(Version from, Version to, ProcessMigration migrator, bool needsExclusivity)
        {
            this.From = from;
            this.To = to;
            this.MigrationProcessor = migrator;
            this.NeedsExclusivity = needsExclusivity;
        }

        public Version From
        {
            get { return _From; }
            private set { _From = value; }
        }

        public ProcessMigration MigrationProcessor
        {
            get { return _MigrationProcessor; }
            private set { _MigrationProcessor = value; }
        }

        public bool NeedsExclusivity
        {
            get { return _NeedsExclusivity; }
            private set { _NeedsExclusivity = value; }
        }

        /// <summary>
        /// Represents the number of database versions worth of migration that are performed by this migration path
        /// </summary>
        /// <value>The span.</value>
        public int Span
        {
            get
            {
                // Major versions count 10000 each; for example, 1.2 to 1.5 gives 3, and 1.2 to 2.0
                // gives 10000 - 2 = 9998.
                return 10000 * (To.Major - From.Major) + (To.Minor - From.Minor);
            }
        }

        public Version To
        {
            get { return _To; }
            private set { _To = value; }
        }

        /// <summary>
        /// UpdateTransaction2 passes null here when it has no connection, so a step may receive
        /// null.
        /// </summary>
        public delegate void ProcessMigration(SqlConnection connection);
    }
}
