namespace StorageExplorerServer.InstanceManager
{
  /// <summary>
  /// enum that represents the different authentication types we support
  /// </summary>
  public enum AuthenticationType { NONE, SQL, INTEGRATED };
}
