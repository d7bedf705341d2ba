/*
 * Declares read access to installation, licensing, SQL instance, database, product, version and
 * log-file settings, plus a logger.
 */
using Logger;

namespace StorageExplorerServer
{
  public interface IApplicationSettings
  {
    string GetInstallPathName();
    string GetInstallType();
    string GetLicenseKeyPathName();
    string GetSqlInstanceName();
    string GetDatabaseName();
    string GetProductName();
    string GetVersion();
    string GetLogFilePath();
    ILogger Logger { get; }
  }
}
