/*
 * Wraps one controller record from the storage API as an IController, copying identity, cache,
 * interface, network, boot and firmware data into fields once, at construction. The constructor
 * passes the client and physical location to the TrayComponent base and then fills those fields,
 * and most getters afterwards just return the stored copies. Current time, I/O statistics and CPU
 * statistics work differently: they query the storage system again or build helper statistics
 * objects around this controller.
 */
using System;
using System.Collections.Generic;
using devmgr.versioned.symbol;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using ManagedSYMbol.Client;
using StorageTypeLibrary.Utility;
using Utility;
using System.Linq;
using System.Net;
using ManagedSYMbol.Utility;


namespace ManagedSYMbol.Types
{
    public class SYMbolController : TrayComponent, IController
    {
        private string _UID;
        private string _Manufacturer;
        private DateTime _ManufactureDate;
        private string _PartNumber;
        private Size _PhysicalCacheSize;
        private Size _PhysicalCacheUsed;
        private List<SYMbolIOInterface> _HostInterfaces;
        private List<SYMbolIOInterface> _DriveInterfaces;
        private IPAddress _IPAddress;
        private DateTime _LastBootTime;
        private SoftwareVersion _FWVersion;
        private string _ModelName;
        private SYMbolControllerStatistics _IOStatistics;

        public SYMbolController(devmgr.versioned.symbol.Controller controller, SYMbolClient client)
            : base(client, controller.getPhysicalLocation())
        {
            // The controller's reference token is turned into a GUID string by
            // SYMbolUtility.RefToGUID, and the GUID property returns this value.
            _UID = SYMbolUtility.RefToGUID(controller.getControllerRef().getRefToken());
            SerialNumber = controller.getSerialNumber();
            _PartNumber = controller.getPartNumber();
            _Manufacturer = controller.getManufacturer();
            _ManufactureDate = GeneralUtilities.UnixSecondsToDateTime(controller.getManufacturerDate());
            // Cache sizes are treated as MiB and scaled to bytes. The cast to ulong happens before
            // the multiply, so 512 becomes 512 * 1048576 = 536,870,912 bytes without int overflow.
            _PhysicalCacheSize = new Size((ulong)controller.getPhysicalCacheMemorySize() * 1048576UL);
            _PhysicalCacheUsed = new Size((ulong)controller.getCacheMemorySize() * 1048576UL);
            // Each raw host or drive interface is wrapped in a SYMbolIOInterface that shares this
            // controller's client.
            _HostInterfaces = NewList(controller.getHostInterfaces(), (intfc) => new SYMbolIOInterface(intfc, client));
            _DriveInterfaces = NewList(controller.getDriveInterfaces(), (intfc) => new SYMbolIOInterface(intfc, client));
            _IPAddress = ParseIPAddress(controller.getNetInterfaces());
            _LastBootTime = GeneralUtilities.UnixSecondsToDateTime(controller.getBootTime());
            _FWVersion = new SoftwareVersion(controller.getAppVersion());
            _ModelName = controller.getModelName();
            Index = controller.getPhysicalLocation().getLocationPosition();
        }

        /// <summary>
        /// Only the first network interface is examined, and its IPv4 address wins over the IPv6
        /// local address. IPAddress.None is returned when the array is empty or neither protocol is
        /// enabled.
        /// </summary>
        private static IPAddress ParseIPAddress(NetInterfaceTypeData[] netIntfcs)
        {
            if (netIntfcs.Length == 0)
            {
                return IPAddress.None;
            }
            EthernetInterface eth = netIntfcs[0].getEthernet();
            if (eth.getIpv4Enabled())
            {
                return new IPAddress(eth.getIpv4Address().getValue());
            }
            else if (eth.getIpv6Enabled())
            {
                return new IPAddress(eth.getIpv6LocalAddress().getAddress().getValue());
            }
            else
            {
                return IPAddress.None;
            }
        }

        public string GUID
        {
            get
            {
                return _UID;
            }
        }

        public DateTime CurrentTime
        {
            get
            {
                // Not cached: every read asks the storage system for its current time.
                // StorageSystem must be a StorageSystem instance, or the cast throws.
                return GeneralUtilities.UnixSecondsToDateTime(((StorageSystem)this.StorageSystem).CurrentTime().getControllerATime());
            }
        }

        public int Index { get; private set; }

        public string SerialNumber { get; private set; }

        public Size PhysicalCacheSize
        {
            get { return _PhysicalCacheSize; }
        }

        public Size PhysicalCacheUsed
        {
            get { return _PhysicalCacheUsed; }
        }

        public string Manufacturer
        {
            get { return _Manufacturer; }
        }

        public DateTime ManufactureDate
        {
            get { return _ManufactureDate; }
        }

        public string PartNumber
        {
            get { return _PartNumber; }
        }

        public List<IIOInterface> HostInterfaces
        {
            // Cast and ToList build a new list on each read, so callers can change the returned
            // list without touching the controller's own list.
            get { return _HostInterfaces.Cast<IIOInterface>().ToList(); }
        }

        public List<IIOInterface> DriveInterfaces
        {
            get { return _DriveInterfaces.Cast<IIOInterface>().ToList(); }
        }

        public IPAddress IPAddress
        {
            get { return _IPAddress; }
        }

        public DateTime LastBootTime
        {
            get { return _LastBootTime; }
        }

        public SoftwareVersion FirmwareVersion
        {
            get { return _FWVersion; }
        }

        public string ModelName
        {
            get { return _ModelName; }
        }

        public IControllerIOStatistics IOStatistics
        {
            get
            {
                // Created on the first read and then reused, so all callers share one statistics
                // object for this controller.
                if (_IOStatistics == null)
                {
                    _IOStatistics = new SYMbolControllerStatistics(this);
                }
                return _IOStatistics;
            }
        }

        public int[] CollectCPUStatistics(TimeSpan duration)
        {
            // A fresh CPU statistics collector is made on each call, and the array returned is
            // whatever its Start returns for the given duration.
            SYMbolControllerCPUStatistics cpuStats = new SYMbolControllerCPUStatistics(this);
            int[] stats = cpuStats.Start(duration);
            return stats;
        }
    }
}
