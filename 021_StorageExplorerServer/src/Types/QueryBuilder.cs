/*
 * Base for statement builders such as UpdateData: holds the target table name, the executor that
 * runs their SQL, and one debug logger shared by all of them.
 */
using Utilities;
using Logger;

namespace StorageExplorerServer.Types
{
    public abstract class QueryBuilder
    {
        protected string TableName { get; private set; }
        protected QueryExecutable Parent { get; private set; }
        public QueryBuilder(QueryExecutable queryExecutor, string tableName)
        {
            Parent = queryExecutor;
            TableName = tableName;
        }

        protected static ILogger DebugLogger = EnvironmentSettings.ServerLogger;
        
    }
}
