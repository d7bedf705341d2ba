/*
 * Runs a chain of MigrationPath steps in list order by calling each step's delegate with the
 * connection, or with null when no connection is given. No transaction is opened here. A failing
 * step is logged and its exception rethrown, which skips the rest of the chain.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Logger;

namespace Utilities.Database
{
    public class UpdateTransaction2
    {
        protected static ILogger Logger = GeneralEventLogger.getDefaultLogger();

        private readonly List<MigrationPath> chain;

        public UpdateTransaction2(List<MigrationPath> chain)
        {
            this.chain = chain;
        }

        public static void setVersion(SqlConnection connection, int version)
        {
        }

        public int executeUpdate(SqlConnection connection)
        {
            foreach (MigrationPath path in chain)
            {
                // Logged before each step runs, so the log shows which step was running when a
                // failure happened.
                Logger.Warning("Running db migration from version " + path.From + " to version " + path.To);
                if (connection == null)
                {
                    // This supports the securitysettingsmigrationrunner which does not use a database standard schema
                    path.MigrationProcessor(null);
                }
                else
                {
                    // Steps that already ran are not undone when a later step fails.
                    try
                    {
                        path.MigrationProcessor(connection);
                    }
                    catch (Exception x)
                    {
                        Logger.Error("Migration access exception", x);
                        throw;
                    }
                }
            }
            // The result is always 0.
            return 0;
        }
    }
}
