/*
 * Declares three string-command operations: one returns a DataTable, two return nothing.
 */
using System.Data;

namespace StorageExplorerServer.Types
{
  public interface QueryExecutable
  {
    DataTable RunDataTableQuery(string queryCommandStr);

    void RunUpdateCmd(string updateCommandStr);

    void RunInsertCmd(string insertCommandStr);
  }
}
