using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

using devmgr.versioned.symbol;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// Reports how much of a thin volume's repository is consumed and how much is provisioned. It
    /// asks the storage system on first use. The first read of either property sends a single
    /// request for this one volume and stores both sizes from the reply. Calculated then stops any
    /// further request for the life of the object.
    /// </summary>
    class SYMbolThinVolumeUtilizationStatistics : IThinVolumeUtilizationStatistics
    {
        public SYMbolThinVolumeUtilizationStatistics(SYMbolReference thinVolumeReference, SYMbolClient client)
        {
            Client = client;
            ThinVolumeReference = thinVolumeReference;
        }

        private SYMbolClient Client { get; set; }
        private SYMbolReference ThinVolumeReference { get; set; }
        public Size RepositoryConsumedCapacity
        {
            get 
            {
                // Both properties share one query, so reading consumed and then provisioned sends
                // only one request.
                if (!Calculated) calculateUtilizationPercentage();
                return _RepositoryConsumedCapacity; 
            }
        }
        public Size RepositoryProvisionedCapacity
        {
            get
            {
                if (!Calculated) calculateUtilizationPercentage();
                return _RepositoryProvisionedCapacity; 
            }
        }

        /// <summary>
        /// Builds a reference list holding only this volume, because the API call takes a list.
        /// </summary>
        private void calculateUtilizationPercentage()
        {
            ThinVolumeRef thinVolRef = new ThinVolumeRef();
            thinVolRef.setRefToken(ThinVolumeReference.asBytes());
            ThinVolumeRef[] thinVolRefs = { thinVolRef };

            ThinVolumeRefList thinVolRefList = new ThinVolumeRefList();
            thinVolRefList.setThinRef(thinVolRefs);
            // The second delegate pulls the return code from the reply for CallStorageSystem's
            // use, and checkForOK checks the same code again below.
            ThinVolumeConsumedCapacityReturned response = Client.CallStorageSystem<ThinVolumeConsumedCapacityReturned>(
                delegate(SYMbolAPIClientV1 symClient) 
                {
                    return symClient.getThinVolumeConsumedCapacity(thinVolRefList);
                },
                false,
                delegate(ThinVolumeConsumedCapacityReturned thinvolcapretrnd) 
                {
                    return thinvolcapretrnd.getReturnCode();
                });
            Client.checkForOK(response.getReturnCode());

            // Only the first entry of the capacity array is read, and it matches the single
            // reference that was sent.
            _RepositoryConsumedCapacity = new Size((ulong)response.getCapacity()[0].getRepositoryConsumedCapacity());
            _RepositoryProvisionedCapacity = new Size((ulong)response.getCapacity()[0].getRepositoryProvisionedCapacity());
            // Set only after both sizes are stored. If any earlier step throws, the flag stays
            // false and the next property read tries again.
            Calculated = true;

        }

        private Size _RepositoryConsumedCapacity;
        private Size _RepositoryProvisionedCapacity;
        bool Calculated = false; //this class caches it's results

    }
}
