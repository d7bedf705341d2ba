using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using StorageTypeLibrary.Units;

namespace StorageExplorer.Common.Alerting
{
    /// <summary>
    /// The alerts of one database that are still open (no end time): the objects of the arrays
    /// under the database that the alert job found not optimal.
    /// </summary>
    public class Alerts
    {
        private const string QUERY_OPEN_ALERT_OBJECTS =
            "SELECT h.object_wwn FROM talerts_history h JOIN talerts a ON a.alerts_id = h.alerts_id " +
            "WHERE a.database_id = @database_id AND h.end_ts IS NULL AND h.object_wwn IS NOT NULL";

        private readonly List<WWN> _NonOptimalObjects = new List<WWN>();

        public Alerts(int databaseId)
        {
            DataTable dt = DataAccess.GetDataTable(QUERY_OPEN_ALERT_OBJECTS, RegistryValue.DatabaseName, string.Empty,
                CommandType.Text, new[] { new SqlParameter("@database_id", databaseId) });
            foreach (DataRow row in dt.Rows)
            {
                _NonOptimalObjects.Add(new WWN(row[0].ToString()));
            }
        }

        /// <summary>
        /// NONOPTIMAL when an open alert names the object, else OPTIMAL.
        /// </summary>
        public ObjectStatus GetObjectStatus(WWN objectWwn)
        {
            return _NonOptimalObjects.Contains(objectWwn) ? ObjectStatus.NONOPTIMAL : ObjectStatus.OPTIMAL;
        }
    }
}
