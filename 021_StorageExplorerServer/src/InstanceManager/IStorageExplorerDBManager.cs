using Microsoft.SqlServer.Management.Smo;

namespace StorageExplorerServer.InstanceManager
{
  /// <summary>
  /// A StorageExplorerDBManager works on a specific Storage
  /// database. 
  /// </summary>
  public interface IStorageExplorerDBManager
  {
    /// <summary>
    /// Delete SQL Agent Jobs creates by the SQL queries.
    /// </summary>
    void ExecuteDeleteJobs();

    /// <summary>
    /// Create SQL Agent Jobs required by the SQL queries.
    /// </summary>
    void ExecuteCreateJobs();

    /// <summary>
    /// Perform the schema (all tables) deletion. 
    /// </summary>
    /// <param name="deleteFiles">
    /// Flag to indicate whether the underlying database
    /// support files (MDF, LDF) should be deleted. This
    /// value is only relevant when the SQL Server is
    /// local. 
    /// </param>
    void ExecuteDeletion(bool deleteFiles);
  }
}
