/*
 * Runs a chain of reflected migration methods in list order. Each method is called as a static
 * method with the connection as its only argument. When a connection is given, each step runs
 * inside its own transaction and is committed when it succeeds. A failing step is rolled back and
 * its exception rethrown, which stops the chain while earlier committed steps stay committed. With
 * a null connection, each method is called with null and no transaction is opened.
 */
namespace Utilities.Database
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Logger;
    #endregion Using Directives

    public class UpdateTransaction
    {
        #region Constructors and Destructors

        public UpdateTransaction(List<MigrationInfo> chain)
        {
            this.chain = chain;
        }

        #endregion Constructors and Destructors

        #region Fields

        protected static ILogger Logger = GeneralEventLogger.getDefaultLogger();

        private readonly List<MigrationInfo> chain;

        #endregion Fields

        #region Public Methods and Operators

        public static void setVersion(SqlConnection connection, int version)
        {
        }

        public int executeUpdate(SqlConnection connection)
        {
            // Steps run strictly in the list's order; the list is not sorted here.
            foreach (MigrationInfo migrationInfo in this.chain)
            {
                if (connection == null)
                {
                    // This supports the securitysettingsmigrationrunner which does not use a database standard schema
                    migrationInfo.Method.Invoke(null, new object[] { null });
                }
                else
                {
                    //  Handle SQL Exceptions and rollback the transaction
                    using (SqlTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            Logger.Warning(
                                "Running db migration from version " + migrationInfo.Attribute.MinorFrom
                                + " to version " + migrationInfo.Attribute.MinorTo);
                            // The null target requires a static method; an exception thrown inside
                            // it arrives wrapped in a TargetInvocationException.
                            migrationInfo.Method.Invoke(null, new object[] { connection });
                            setVersion(connection, migrationInfo.Attribute.MinorTo);
                            // Committed only after the step and the version update both finish.
                            transaction.Commit();
                        }
                        catch (Exception x)
                        {
                            // The rollback runs before the error is logged and rethrown, so later
                            // steps are never run.
                            transaction.Rollback();
                            Logger.Error("Migration access exception", x);
                            throw;
                        }
                    }
                }
            }
            // The result is always 0.
            return 0;
        }

        #endregion Public Methods and Operators
    }
}
