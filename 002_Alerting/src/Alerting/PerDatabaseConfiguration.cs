/*
 * Base for alert configurations tied to one database, resolving that database's ID and name
 * lazily. The ID comes either from the constructor or, on first read of DatabaseID, from the
 * subclass's GetDatabaseID, and is cached in a nullable field. The name is queried by the
 * configuration item's DatabaseID and cached as well.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using GeneralStorageAccess.Database.Entity;
using Utilities.Database;
using Alerting.Entity;
using Alerting.StorageSystem;

namespace Alerting.Alerting
{
    public abstract class PerDatabaseConfiguration : StandardAlertConfiguration
    {
        private string _AlertDatabaseName;
        private List<VolumeReference> _AssociatedVolumes;
        private int? _DatabaseID;

        protected PerDatabaseConfiguration(AlertConfigurationItem alertConfigItem) : base(alertConfigItem)
        {
        }

        /// <summary>
        /// The ID is stored before Init runs, so DatabaseID returns it without calling
        /// GetDatabaseID.
        /// </summary>
        protected PerDatabaseConfiguration(int databaseID)
        {
            _DatabaseID = databaseID;
            Init();
        }

        protected PerDatabaseConfiguration()
        {
        }

        // Copy Constructor
        protected PerDatabaseConfiguration(PerDatabaseConfiguration copy)
            : base(copy)
        {
            // Only the ID is copied; the name and volume list are rebuilt on first use by the
            // copy.
            _DatabaseID = copy._DatabaseID;
        }

		public string AlertDatabaseName
        {
            get
            {
                if (_AlertDatabaseName == null)
                {
	                // Looks up the name by the configuration item's DatabaseID, not by this
	                // class's DatabaseID property.
	                _AlertDatabaseName = AlertManager.get().UsingSQLConnection(
                        sqlConn => GetDatabaseName(sqlConn, AlertConfigurationItem.DatabaseID));
                }
                return _AlertDatabaseName;
            }
        }

        public List<VolumeReference> AssociatedVolumes
        {
            get
            {
                if (_AssociatedVolumes == null)
                {
                    // Starts empty on first read and is not loaded here.
                    _AssociatedVolumes = new List<VolumeReference>();
                }
                return _AssociatedVolumes;
            }
        }

	    protected override int DatabaseID
	    {
			get 
			{
                if (_DatabaseID == null)
	            {
	                // Called at most once; the result is cached so later reads skip the subclass
	                // lookup.
	                _DatabaseID = GetDatabaseID();
	            }
                return _DatabaseID.Value;
	        }
	    }

        protected abstract int GetDatabaseID();

        private static string GetDatabaseName(SqlConnection sqlConnection, int id)
        {
            var sqlCmdText = HostDatabaseItem.GetDatabaseNameFromIdQueryString(id);
            var dataRow = SQLUtilities.GetFirstRow(sqlCmdText, sqlConnection);
            // Takes the database_name column of the first row returned for the ID.
            return dataRow["database_name"].ToString();
        }
    }
}
