// Stands in for SMO's connection descriptions: Microsoft.SqlServer.Management.Common.SqlConnectionInfo (the
// connection of an Object Explorer node) and Microsoft.SqlServer.Management.Smo.RegSvrEnum.UIConnectionInfo (the
// connection of a query window): the server and login their holders give.
namespace Microsoft.SqlServer.Management.Common
{
    public class SqlConnectionInfo
    {
        public string ServerName { get; set; }

        public bool UseIntegratedSecurity { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}

namespace Microsoft.SqlServer.Management.Smo.RegSvrEnum
{
    public class UIConnectionInfo
    {
        public string ServerName { get; set; }

        public string UserName { get; set; }

        public string Password { get; set; }
    }
}
