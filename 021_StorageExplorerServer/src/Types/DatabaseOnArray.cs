using System.Collections.Generic;
using Licensing;
using Alerting.Alerting;

namespace StorageExplorerServer.Types
{
    /// <summary>
    /// Basic DataType that can store all of the DbDatabase information including is associated 
    /// Row and Log File data.
    /// </summary>
    public class DatabaseOnArray
    {
        public string DatabaseID { get; set; }
        public List<AlertConfiguration> AlertConfigurations { get; set; }
        public string Name { get; set; }
        public DatabaseFileOnArray RowsDataFile { get; set; }
        public DatabaseFileOnArray LogFile { get; set; }
    }
}
