using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace Alerting.StorageSystem
{
    /// <summary>
    /// A volume on an array, by its WWN and the array's two controller addresses; the volume is
    /// read from the array on first use.
    /// </summary>
    public class VolumeReference
    {
        private IVolume _Volume;

        public VolumeReference(WWN volumeWWN, string ip1, string ip2, ArraysManager arraysManager)
        {
            VolumeWWN = volumeWWN;
            ArrayIP1 = ip1;
            ArrayIP2 = ip2;
            ArraysManager = arraysManager;
        }

        public string ArrayIP1 { get; private set; }
        public string ArrayIP2 { get; private set; }
        public ArraysManager ArraysManager { get; private set; }

        public IVolume Volume
        {
            get
            {
                if (_Volume == null)
                {
                    _Volume = ArraysManager.GetStorageSystem(this).Volumes.Find(vol => vol.WWN == VolumeWWN);
                    if (_Volume == null)
                    {
                        throw new Exception("Volume Not Found");
                    }
                }
                return _Volume;
            }
        }

        public WWN VolumeWWN { get; private set; }

        /// <summary>
        /// True when both references name the same two controllers, in either order.
        /// </summary>
        public static bool ContainsMatchingIP(VolumeReference volArrPair1, VolumeReference volArrPair2)
        {
            return (volArrPair1.ArrayIP1.Equals(volArrPair2.ArrayIP1) && volArrPair1.ArrayIP2.Equals(volArrPair2.ArrayIP2)) ||
                (volArrPair1.ArrayIP1.Equals(volArrPair2.ArrayIP2) && volArrPair1.ArrayIP2.Equals(volArrPair2.ArrayIP1));
        }

        /// <summary>
        /// The volumes that hold the files of the host database with that database_id.
        /// </summary>
        public static List<VolumeReference> RetrieveVolumeReferences(SqlConnection sqlConnection, int databaseID, ArraysManager arraysManager)
        {
            var references = new List<VolumeReference>();
            using (var command = new SqlCommand(Resources.DatabaseStrings.SELECT_VOLUMES_OF_DATABASE, sqlConnection))
            {
                command.Parameters.Add("@database_id", SqlDbType.Int).Value = databaseID;
                var table = new DataTable();
                new SqlDataAdapter(command).Fill(table);
                foreach (DataRow row in table.Rows)
                {
                    references.Add(new VolumeReference(WWN.Parse(row["volume_wwn"].ToString()), row["controller_ip_1"].ToString(),
                        row["controller_ip_2"].ToString(), arraysManager));
                }
            }
            return references;
        }
    }
}
