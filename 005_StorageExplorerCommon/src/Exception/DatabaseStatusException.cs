using Microsoft.SqlServer.Management.Smo;

namespace StorageExplorer.Common.Exception
{
    /// <summary>
    /// A database whose properties cannot be read because it is not in the Normal state.
    /// </summary>
    public class DatabaseStatusException : System.Exception
    {
        public DatabaseStatusException(string databaseName, DatabaseStatus databaseStatus)
            : base(databaseName + ": " + databaseStatus)
        {
            DatabaseName = databaseName;
            DatabaseStatus = databaseStatus;
        }

        public string DatabaseName { get; private set; }

        public DatabaseStatus DatabaseStatus { get; private set; }
    }
}
