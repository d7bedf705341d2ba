using System;

namespace StorageExplorerServer.DatabaseMigration
{
    /// <summary>
    /// Exception thrown if there are issues involving the 
    /// update of SQL server agent jobs across system 
    /// configuration updates.
    /// </summary>
    public class JobUpdateException : Exception
    {
        /// <summary>
        /// Keeps the causing error as InnerException so its stack trace survives.
        /// </summary>
        public JobUpdateException(string message, Exception e) : base(message, e) { }
    }
}
