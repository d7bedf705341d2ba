using Microsoft.SqlServer.Management.Smo;
using System.Collections.Generic;

namespace StorageExplorerServer.InstanceManager
{
  /// <summary>
  /// Strategy interface for the various instance locator algorithms.
  /// </summary>
  public interface InstanceLocatorAlgorithm
  {

    /// <summary>
    /// Locate instances based on the particulars of the implementor.
    /// </summary>
    /// <returns>
    /// A list of Server objects that are running DB instances. 
    /// These objects are a mere subset of the SMO.Server interface. 
    /// They are used to access the instances' properties (i.e. name)
    /// and facilitate the "excludes" operations. 
    /// </returns>
    IList<Server> LocateInstances();
  }
}
