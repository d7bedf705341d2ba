using StorageTypeLibrary.Units;

namespace ServerConfigurationTypes
{
    /// <summary>
    /// One device of the bus scanner's result file: the disk's name and instance (its physical device
    /// number), bus type, firmware, the array's and the volume's WWNs and the extended product id.
    /// </summary>
    public class HostConfigurationData
    {
        public HostConfigurationData(string name, string instance, string busType, string firmwareConfigInfo,
                                     WWN storageArrayWWN, WWN volumeWWN, string extendedProductId)
        {
            Name = name;
            Instance = instance;
            BusType = busType;
            FirmwareConfigInfo = firmwareConfigInfo;
            StorageArrayWWN = storageArrayWWN;
            VolumeWWN = volumeWWN;
            ExtendedProductId = extendedProductId;
        }

        public string Name { get; private set; }
        public string Instance { get; private set; }
        public string BusType { get; private set; }
        public string FirmwareConfigInfo { get; private set; }
        public WWN StorageArrayWWN { get; private set; }
        public WWN VolumeWWN { get; private set; }
        public string ExtendedProductId { get; private set; }

        public override string ToString()
        {
            return string.Format("{0} ({1}) {2} array {3} volume {4} firmware {5} {6}",
                                 Name, Instance, BusType, StorageArrayWWN, VolumeWWN, FirmwareConfigInfo, ExtendedProductId);
        }
    }
}
