// Stands in for SSMS's Microsoft.SqlServer.Management.UI.VSIntegration: ServiceCache (the host's DTE, the active
// query window's connection, its services) and the Object Explorer service. The host (stubs/Ssms/Example) sets
// what SSMS would.
using System;
using EnvDTE80;
using Microsoft.SqlServer.Management.Smo.RegSvrEnum;

namespace Microsoft.SqlServer.Management.UI.VSIntegration
{
    public static class ServiceCache
    {
        public static DTE2 ExtensibilityModel { get; set; }

        public static ScriptFactory ScriptFactory { get; } = new ScriptFactory();

        public static IServiceProvider ServiceProvider { get; set; }
    }

    /// <summary>The query windows; the host sets the active one's connection (null when none is open).</summary>
    public class ScriptFactory
    {
        public CurrentlyActiveWndConnectionInfo CurrentlyActiveWndConnectionInfo { get; set; }
    }

    public class CurrentlyActiveWndConnectionInfo
    {
        public CurrentlyActiveWndConnectionInfo(UIConnectionInfo uiConnectionInfo)
        {
            UIConnectionInfo = uiConnectionInfo;
        }

        public UIConnectionInfo UIConnectionInfo { get; }
    }
}

namespace Microsoft.SqlServer.Management.UI.VSIntegration.ObjectExplorer
{
    public interface IObjectExplorerService
    {
        void GetSelectedNodes(out int count, out INodeInformation[] nodes);
    }

    public interface INodeInformation
    {
        /// <summary>The node's connection (a Microsoft.SqlServer.Management.Common.SqlConnectionInfo for SQL Server).</summary>
        object Connection { get; }
    }
}
