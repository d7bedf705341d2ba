/*
 * Identifies a volume by WWN together with the IP pair of the array holding it, and resolves the
 * live volume lazily through a shared ArraysManager so references to the same array reuse one
 * connection.
 */
using System;

using Logger;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Credential;
using PowerShellLibrary.Client.Factory;
using StorageTypeLibrary.Client;

namespace StorageExplorerServer.ArrayProcessors
{    
#region Volume

    public class VolumeReference
    {
        public VolumeReference(WWN volumeWWN, string Ip1, string Ip2, ArraysManager arraysManager)
        {
            VolumeWWN = volumeWWN;
            ArrayIP1 = Ip1;
            ArrayIP2 = Ip2;
            ArraysManager = arraysManager;
        }

        private static ILogger Logger = EnvironmentSettings.ServerLogger;

        public string ArrayIP1 { get; private set; }
        public string ArrayIP2 { get; private set; }
        public ArraysManager ArraysManager { get; private set; }

        IVolume _Volume;
        public IVolume Volume
        {
            // The volume is found once and cached; when no volume on the array has the WWN,
            // nothing is cached and every access throws.
            get { if (_Volume == null) _Volume = ArraysManager.GetStorageSystem(this).Volumes.Find(vol => vol.WWN == VolumeWWN); if (_Volume == null) throw new Exception("Volume Not Found"); return _Volume; }
        }

        public WWN VolumeWWN { get; private set; }

        public static bool ContainsMatchingIP(VolumeReference volArrPair1, VolumeReference volArrPair2)
        {
            // True when the two references name the same IP pair in either order, e.g. (A, B)
            // matches (B, A) but not (A, C).
            return (volArrPair1.ArrayIP1.Equals(volArrPair2.ArrayIP1) && volArrPair1.ArrayIP2.Equals(volArrPair2.ArrayIP2)) ||
                (volArrPair1.ArrayIP1.Equals(volArrPair2.ArrayIP2) && volArrPair1.ArrayIP2.Equals(volArrPair2.ArrayIP1));
        }

        public void ProcessAlert(IStorageSystem storageSystem)
        {
            IVolume volume = storageSystem.Volumes.Find(vol => vol.WWN == VolumeWWN);
            if (volume == null)
                Logger.Warning("Unable to find a volume with the WWN of {0} on the array", VolumeWWN);
        }
    }
#endregion
}
