namespace StorageExplorerServer.InstanceManager
{

  /// <summary>
  /// The high/middle-level details about the Storage DB (whereabouts).
  /// Includes sufficient data to generate a connection string. 
  /// </summary>
  public struct DatabaseRegistryEntry
  {
    /// <summary>
    /// Together with InstanceName, this locates the repository database.
    /// </summary>
    public string DatabaseName;

    public string InstanceName;
  }
}
