using Logger;

namespace StorageExplorerServer.Cmdlets
{
    /// <summary>
    /// The logger that the snap-in's cmdlets and their helpers share.
    /// </summary>
    public static class CmdletBase
    {
        public static ILogger Logger
        {
            get { return EnvironmentSettings.ServerLogger; }
        }
    }
}
