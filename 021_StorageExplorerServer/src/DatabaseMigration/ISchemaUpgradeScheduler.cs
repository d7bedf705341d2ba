namespace StorageExplorerServer.DatabaseMigration
{
  /// <summary>
  /// A Storage Database migration Scheduler that is capable of upgrading the database. 
  /// </summary>
  public interface ISchemaUpgradeScheduler
  {
    /// <summary>
    /// Perform the scheduled schema upgrade.
    /// </summary>
    /// <param name="schemaAuditor">
    /// The auditor from which the scheduler obtained the SQL statements to be executed.
    /// </param>
    void ExecuteScheduler(SchemaAuditor schemaAuditor);
  }
}
