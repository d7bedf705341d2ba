/*
 * Three-valued object status; UNKNOWN is zero, so it is the default.
 */
using System.Data.SqlClient;
using StorageExplorer.Common.Alerting;

namespace StorageExplorer.Common.Alerting
{
    public enum ObjectStatus
    {
        UNKNOWN = 0,
        OPTIMAL = 1,
        NONOPTIMAL = 2
    };
}
