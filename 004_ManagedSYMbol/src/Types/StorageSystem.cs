/*
 * Builds an in-memory model of one storage array from a single ObjectBundle snapshot. The
 * constructor copies identity, firmware, status and network addresses, then wraps each bundle
 * array (volumes, drives, trays, controllers, groups, mappings, thin and concatenated volumes) in
 * SYMbol objects that share the client. Capacity figures are computed lazily on first access, and
 * controller time is cached for about a second. Data-record reads and writes, statistics reset and
 * time queries go live to the array through the client, while the other properties answer from the
 * snapshot taken at construction.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Net;
using StorageTypeLibrary;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;
using devmgr.versioned.symbol;
using System.Collections.Generic;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;
using Terms = Storage.Terms.Properties.Resources;
using Storage.Terms;
using SYMRetVal = devmgr.versioned.symbol.ReturnCode;
using ManagedSYMbol.Utility.Types;
using ManagedSYMbol.Exceptions;
using ManagedSYMbol.Types;
using Utility;

namespace ManagedSYMbol.Types
{
    /// <summary>
    /// FriendlyName is the default property shown by designer tools such as a property grid, and
    /// the Browsable(false) members below are hidden from such grids.
    /// </summary>
    [DefaultPropertyAttribute("FriendlyName")]
    public class StorageSystem : SYMbolStorageObject, IStorageSystem
    {
        /// <summary>
        /// Milliseconds during which CurrentTime reuses the previous controller answer instead of
        /// calling the array.
        /// </summary>
        const int CONTROLLER_TIME_CACHE_TIME = 1000;
        /// <summary>
        /// Redundancy-mode value that SetArrayDuplex treats as simplex; every other value means
        /// duplex.
        /// </summary>
        const int REDUNDANCY_MODE_SIMPLEX = 2;
     
        /// <summary>
        /// Starts at MinValue so the first CurrentTime call always queries the array.
        /// </summary>
        private DateTime lastTimeRequest = DateTime.MinValue;
        private ControllerTime cachedTimeRequest;

        /// <summary>
        /// The four capacity fields stay null until computeSizes fills them together on the first
        /// read of any capacity property.
        /// </summary>
        private Size _AvailableCapacity;
        private IList<SYMbolConcatVolumeMember> _ConcatVolumeMembers;
        private IList<SYMbolConcatVolume> _ConcatVolumes;
        private List<SYMbolController> _Controllers;
        private List<SYMbolDrive> _DiskDrives;
        private bool _Duplex;
        private string _Firmware;
        private Size _FreeCapacity;
        private IList<SYMbolFreeExtent> _FreeExtents;
        private string _FriendlyName;
        private System.Net.IPAddress _IP1;
        private System.Net.IPAddress _IP2;
        private IList<LockKey> _LockKeys;
        private IList<SYMbolLUNMapping> _LunMappings;
        private string _Manufacturer;
        private WWN _SafeID;
        private StorageSystemStatus _Status;
        private int _StatusCode = -1;           // The Status Code of the system may *only* change when 
                                                // we create a new instance.  We should not return the cached
                                                // status code in the following case:
                                                // - System is ever removed
                                                // - New system is added
                                                // - System is LockedUnlocked
        private IList<ISYMbolVolume> _ThinVolumes;
        private Size _TotalCapacity;
        private TrayComponentsAggregate _TrayComponents;
        private List<SYMbolTray> _Trays;
        private Size _UnconfiguredDriveCapacity;
        private List<SYMbolVolumeGroup> _VolumeGroups;
        private List<ISYMbolVolume> _Volumes;
        private WWN _WWN;


        /// <summary>
        /// A null bundle returns early and leaves every field at its default, with lists null and
        /// StatusCode at -1.
        /// </summary>
        public StorageSystem(ObjectBundle bundle, SYMbolClient client)
            : base(client)
        {
            // If any issues occur we should throw the appropriate exception
            // (see the constructor for the ObjectBundle class). However
            // we still should check for null incase we did not receive a bundle.
            if (bundle == null)
                return;
            
            // Identity, firmware and label come from the storage-array data, while the
            // manufacturer is read from the first controller, so this path needs the bundle to
            // hold at least one controller.
            var context = bundle.getSa().getSaData();


            _Manufacturer = bundle.getController()[0].getManufacturer().Trim();
            _WWN = new WWN(context.getSaId().getWorldWideName());
            _SafeID = new WWN(bundle.getSa().getSafeId().getWorldWideName());
            _Firmware = global::Utility.GeneralUtilities.ConvertToVersionString(context.getAppVersion());
            _FriendlyName = context.getStorageArrayLabel().getValue().ConvertToString();

            // Unlike the manufacturer lookup, address discovery copes with zero or one controller
            // by leaving the missing address null.
            discoverIPAddresses(bundle);

            var sysStatus = getSystemStatus(context);
            // StatusCode is taken from the status enum's hash code and is set only here.
            _StatusCode = sysStatus.GetHashCode();
            _Status = new StorageSystemStatus(sysStatus);

            // Each NewList call maps one bundle array to wrapper objects through the given lambda.
            // Regular volumes go into _Volumes and thin volumes into _ThinVolumes, and the Volumes
            // property later joins the two.
            _Volumes = NewList(bundle.getVolume(), (Volume s) =>
            {
                ISYMbolVolume intfV = new SYMbolVolume(s, client);
                return intfV;
            });

             _FreeExtents = NewList(bundle.getFreeExtent(), (FreeExtent s) =>
            {
                var intfV = new SYMbolFreeExtent(s, client);
                return intfV;
            });

            _DiskDrives = NewList(bundle.getDrive(), (Drive s) =>
            {
                var intfV = new SYMbolDrive(s, client);
                return intfV;
            });

            _Trays = NewList(bundle.getTray(), (Tray s) =>
            {
                var intfV = new SYMbolTray(s, client);
                return intfV;
            });

            _Controllers = NewList(bundle.getController(), (Controller s) =>
            {
                var intfV = new SYMbolController(s, client);
                return intfV;
            });

            _VolumeGroups = NewList(bundle.getVolumeGroup(), (VolumeGroup s) =>                 
            {
                var intfVG = new SYMbolVolumeGroup(s, GetClient());
                return intfVG;
            });

            _LunMappings = NewList(bundle.getStoragePoolBundle().getLunMapping(), (LUNMapping lm) =>
            {
                var lunMapping = new SYMbolLUNMapping(lm, GetClient());
                return lunMapping;
            });

            // Each lock key pairs a reference built from its ref token with the raw key bytes
            // wrapped in a ByteArray.
            _LockKeys =
                NewList(bundle.getLockKeyIDs(), lockKey => new LockKey(new SYMbolReference(lockKey.getLockKeyIDRef().getRefToken()),
                                                                        new ByteArray(lockKey.getLockKeyID()))
                                                       );

            SetArrayDuplex(bundle);           

            // Per-slot tray hardware is collected from the component bundle in one call to
            // TrayComponentsAggregate.
            _TrayComponents = TrayComponentsAggregate.gatherAllComponents(bundle.getComponentBundle(), client);

            // Thin volumes, concatenated volumes and concat members come from the high-level
            // volume bundle rather than from the top-level bundle arrays.
            _ThinVolumes = NewList(bundle.getHighLevelVolBundle().getThinVolume(), (ThinVolume thinVol) =>
            {
                ISYMbolVolume intf = new SYMbolThinVolume(thinVol, client);
                return intf;
            });

            _ConcatVolumes = NewList(bundle.getHighLevelVolBundle().getConcatVolume(), (ConcatVolume cnctVol) =>
            {
                var cncVolFrmNewObj = new SYMbolConcatVolume(cnctVol, client);
                return cncVolFrmNewObj;
            });

            _ConcatVolumeMembers = NewList(bundle.getHighLevelVolBundle().getConcatVolMember(), (ConcatVolumeMember cnctVolMbr) =>
            {
                var cnctVolMembrFromNewObj = new SYMbolConcatVolumeMember(cnctVolMbr, client);
                return cnctVolMembrFromNewObj;
            });
        }
        
        /// <summary>
        /// Maps the public record-group enum onto the array's numeric group ids. Any enum value not
        /// listed throws SYMbolException with a localized message naming that value.
        /// </summary>
        public static MCR_GROUP_ID ConvertDataRecordGroupIDToSYMbol(DataRecordGroupID groupID)
        {
            switch (groupID)
            {
                case DataRecordGroupID.PASSWORD:
                    return new MCR_GROUP_ID(1);
                case DataRecordGroupID.CONFIG_DATABASE:
                    return new MCR_GROUP_ID(0);
                case DataRecordGroupID.GENERIC_DATA:
                    return new MCR_GROUP_ID(2);
                default:
                    throw new SYMbolException(
                        String.Format(Terms.ERROR_INVALID_DATARECORDGROUPID, groupID.ToString())
                    );
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy.
        /// </summary>
        internal IList<LockKey> LockKeys
        {
            get { return _LockKeys; }
        }
        /// <summary>
        /// Returns the cached answer while the previous query is under CONTROLLER_TIME_CACHE_TIME
        /// ms old. Example: a query at t=0 fetches and records t=0, a call at t=400 ms returns that
        /// stored value, and at t=1000 ms the span is no longer below 1000, so the array is queried
        /// again.
        /// </summary>
        public ControllerTime CurrentTime()
        {
            DateTime time = DateTime.Now;
            TimeSpan span = time.Subtract(this.lastTimeRequest);

            if (span.TotalMilliseconds < CONTROLLER_TIME_CACHE_TIME)
            {
                return cachedTimeRequest;
            }

            cachedTimeRequest = GetClient().CallStorageSystem(cl => cl.getControllerTime());
            // The timestamp was taken before the remote call, so the cache window counts from when
            // the request started.
            this.lastTimeRequest = time;
            return cachedTimeRequest;
        }

        /// <summary>
        /// Reading any one capacity property fills all four, so later reads of the others skip the
        /// calculation.
        /// </summary>
        public Size AvailableCapacity
        {
            get
            {
                if (_AvailableCapacity == null)
                    computeSizes();

                return _AvailableCapacity;
            }
        }
        
        [Browsable(false)]
        public IList<SYMbolConcatVolumeMember> ConcatVolumeMembers
        {
            // Getters ending in ToList build a fresh list on each call, so changing the result
            // leaves the stored list untouched.
            get { return _ConcatVolumeMembers.ToList(); }
        }

        [Browsable(false)]
        public IList<SYMbolConcatVolume> ConcatVolumes
        {
            get { return _ConcatVolumes.ToList(); }
        }

        [Browsable(false)]
        public List<IController> Controllers
        {
            get { return _Controllers.Cast<IController>().ToList(); }
        }

        [Browsable(false)]
        public List<IDiskDrive> DiskDrives
        {
            get { return _DiskDrives.Cast<IDiskDrive>().ToList(); }
        }

        public bool Duplex
        {
            get { return _Duplex; }
        }

        public string FirmwareVersion
        {
            get { return _Firmware; }
        }

        public Size FreeCapacity
        {
            get
            {
                if (_FreeCapacity == null)
                    computeSizes();

                return _FreeCapacity;
            }
        }

        /// <summary>
        /// FreeExtents and LUNMappings hand out the stored lists themselves.
        /// </summary>
        public IList<SYMbolFreeExtent> FreeExtents
        {
            get { return _FreeExtents;  }
        }

        public string FriendlyName
        {
            get { return _FriendlyName; }
        }

        public IPAddress IP1
        {
            get { return _IP1; }
        }

        public IPAddress IP2
        {
            get { return _IP2; }
        }

        public IList<SYMbolLUNMapping> LUNMappings
        {
            get { return _LunMappings; }
        }

        public string Manufacturer
        {
            get { return _Manufacturer; }
        }

        public WWN SafeID
        {
            get { return _SafeID; }
        }

        public StorageSystemStatus Status
        {
            get { return _Status; }
        }

        [Browsable(false)]
        public int StatusCode
        {
            get { return _StatusCode; }
        }

        [Browsable(false)]
        public IList<IThinVolume> ThinVolumes
        {
            get { return _ThinVolumes.Cast<IThinVolume>().ToList(); }
        }

        public Size TotalCapacity
        {
            get
            {
                if (_TotalCapacity == null)
                    computeSizes();

                return _TotalCapacity;
            }
        }

        [Browsable(false)]
        public TrayComponentsAggregate TrayComponents
        {
            get { return _TrayComponents; }
        }

        [Browsable(false)]
        public List<ITray> Trays
        {
            get { return _Trays.Cast<ITray>().ToList(); }
        }

        public Size UnconfiguredDriveCapacity
        {
            get
            {
                if (_UnconfiguredDriveCapacity == null)
                    computeSizes();

                return _UnconfiguredDriveCapacity;
            }
        }

        [Browsable(false)]
        public string UserLabel
        {
            get { return _FriendlyName; }
        }

        [Browsable(false)]
        public List<IStoragePool> VolumeGroups
        {
            get { return _VolumeGroups.Cast<IStoragePool>().ToList(); }
        }
        
        [Browsable(false)]
        public List<IVolume> Volumes
        {
            get
            {
                // Regular volumes come first, then thin volumes; concatenated volumes are not
                // included, and a new list is built on every read.
                return _Volumes.Cast<IVolume>().Concat(ThinVolumes.Cast<IVolume>()).ToList();
            }
        }

        public WWN WWN
        {
            get { return _WWN; }
        }

        /// <summary>
        /// Total, free and unconfigured capacity come from StorageSystemSizeCalculator, and
        /// available capacity is total minus the summed capacity of regular volumes only. Example:
        /// total 1,000 bytes with regular volumes of 300 and 200 gives 500 available, and thin
        /// volumes are not subtracted.
        /// </summary>
        private void computeSizes()
        {
            StorageSystemSizeCalculator calc = new StorageSystemSizeCalculator(this);
            _TotalCapacity = calc.TotalCapacity;
            _FreeCapacity = calc.FreeCapacity;
            _UnconfiguredDriveCapacity = calc.UnconfiguredDriveCapacity;

            // Compute the available capacity (don't depend on delegate helpers for this measurement)
            var sum = _Volumes.Aggregate(new Size(), (total, vol) => total + vol.Capacity);
            _AvailableCapacity = new Size(_TotalCapacity.Bytes - sum.Bytes);
        }

        /// <summary>
        /// The first controller's address fills IP1 and the second's fills IP2; any further
        /// controllers are ignored.
        /// </summary>
        private void discoverIPAddresses(ObjectBundle bundle)
        {
            Controller c1 = null;
            Controller c2 = null;

            var controllers = bundle.getController();
            c1 = controllers.Length > 0 ? controllers[0] : null;
            c2 = controllers.Length > 1 ? controllers[1] : null;

            _IP1 = obtainControllerAddress(c1);
            _IP2 = obtainControllerAddress(c2);
        }

        /// <summary>
        /// Fixing takes precedence over needs-attention, and the array is optimal only when neither
        /// flag is set.
        /// </summary>
        private DiskSystemStatus getSystemStatus(SAData saData)
        {
            if (saData.getFixing())
                return DiskSystemStatus.FIXING;
            else if (saData.getNeedsAttention())
                return DiskSystemStatus.NEEDSATTENTION;
            else
                return DiskSystemStatus.OPTIMAL;
        }

        /// <summary>
        /// Returns the IPv4 address of the first network interface whose ethernet link-status value
        /// is 1, or null when the controller is null or no interface matches.
        /// </summary>
        private IPAddress obtainControllerAddress(Controller controller)
        {
            if (controller == null)
                return null;

            foreach (NetInterfaceTypeData NetInterface in controller.getNetInterfaces())
            {
                if (NetInterface.getEthernet().getLinkStatus().getValue() == 1)
                {
                    var addr = NetInterface.getEthernet().getIpv4Address().getValue();
                    var ip = new System.Net.IPAddress(addr);

                    return ip;
                }
            }

            return null;
        }

        /// <summary>
        /// Passing recordId as both ends of the range reads a single record.
        /// </summary>
        public byte[] ReadDataRecord(DataRecordGroupID groupId, int recordId)
        {
            var mcrGroupId = ConvertDataRecordGroupIDToSYMbol(groupId);

            return readMgmtRecords(mcrGroupId, recordId, recordId);
        }

        private byte [] readMgmtRecords(MCR_GROUP_ID mcrgroupid, int beginRecordId, int endRecordId)
        {
            MgmtClientRecordId beginId = new MgmtClientRecordId();
            beginId.setGroupId(mcrgroupid);
            beginId.setRecordNum(beginRecordId);

            MgmtClientRecordId endId = new MgmtClientRecordId();
            endId.setGroupId(mcrgroupid);
            endId.setRecordNum(endRecordId);

            MgmtClientRecordReadDescriptor mcrrd = new MgmtClientRecordReadDescriptor();
            mcrrd.setRangeBegin(beginId);
            mcrrd.setRangeEnd(endId);

            // The return code is pulled from the read result and checked before the records are
            // used. Record contents are then joined into one byte array in the order the array
            // returned them.
            var mcrRec = GetClient().CallStorageSystem(cl => cl.readMgmtClientRecords(mcrrd), false,
             returnVal => returnVal.getRetCode());

            GetClient().checkForOK(mcrRec.getRetCode());

            var records = mcrRec.getRecords();

            IList<byte[]> mcrContentList = new List<byte[]>();
            foreach (MgmtClientRecord mcr in records)
            {
                mcrContentList.Add(mcr.getContent());
            }

            byte[] retValue = global::Utility.GeneralUtilities.appendBytes(mcrContentList.ToArray());
            return retValue;
        }

        /// <summary>
        /// Clients are notified of the reset only after the array's return code has been checked.
        /// </summary>
        public void resetAllStatistics()
        {   
            var retCode = GetClient().CallStorageSystem(cl => cl.resetCumulativeStatistics(), true, retCodeVal => retCodeVal);
            GetClient().checkForOK(retCode);
            GetClient().notifyResetStatistics();
        }

        public override string ToString()
        {
            return _FriendlyName;
        }

        /// <summary>
        /// Writes one record, and the write descriptor carries a one-element record array.
        /// </summary>
        public void WriteDataRecord(DataRecordGroupID groupId, int recordId, byte[] contents)
        {
            var mcrGroupId = ConvertDataRecordGroupIDToSYMbol(groupId);

            writeMgmtRecords(mcrGroupId, recordId, contents);
        }

        private void writeMgmtRecords(MCR_GROUP_ID mcrgroupid, int recordId, byte[] contents)
        {
            MgmtClientRecordId id = new MgmtClientRecordId();
            id.setGroupId(mcrgroupid);
            id.setRecordNum(recordId);

            MgmtClientRecord mcr = new MgmtClientRecord();
            mcr.setId(id);
            mcr.setContent(contents);

            MgmtClientRecordWriteDescriptor mcrwd = new MgmtClientRecordWriteDescriptor();
            mcrwd.setRecords(new MgmtClientRecord[] { mcr });

            var returnCode = GetClient().CallStorageSystem(cl => cl.writeMgmtClientRecords(mcrwd), true, retVal => retVal);

            GetClient().checkForOK(returnCode);
        }

        /// <summary>
        /// determine whether the array is duplex or simplex
        /// </summary>
        /// <param name="bundle">Object bundle</param>
        protected void SetArrayDuplex(ObjectBundle bundle)
        {
            // Only REDUNDANCY_MODE_SIMPLEX gives simplex; any other value, including an unexpected
            // one, sets duplex.
            ControllerRedundancyMode mode = bundle.getSa().getFeatureParameters().getRedundancyMode();
            switch (mode.getValue())
            {
                case REDUNDANCY_MODE_SIMPLEX:
                    _Duplex = false;
                    break;
                default:
                    _Duplex = true;
                    break;
            }
        }

    }

    /// <summary>
    /// Base for hardware that sits in a tray slot. The constructor reads the slot number and parent
    /// tray reference from the component's Location and wraps that location in a SYMbolLocation.
    /// </summary>
    public abstract class TrayComponent : SYMbolStorageObject
    {
        /// <summary>
        /// Upcasts a list of a derived component type into a new list of TrayComponent.
        /// </summary>
        public static IList<TrayComponent> CastList<T>(IList<T> items) where T : TrayComponent
        {
            return items.Cast<TrayComponent>().ToList();
        }

        private ITray _ParentTray;
        private SYMbolReference m_ParentTrayRef;
        private Location ComponentLocation;
        private ILocation _Location;
        private int _SlotNum;

        public TrayComponent(SYMbolClient client, Location compLocation)
            : base(client)
        {
            ComponentLocation = compLocation;

            _SlotNum = ComponentLocation.getSlot();
            m_ParentTrayRef = new SYMbolReference(ComponentLocation.getTrayRef().getRefToken());
            _Location = new SYMbolLocation(GetClient(), compLocation);
        }

        public SYMbolReference ParentReference
        {
            get { return m_ParentTrayRef; }
        }

        public ILocation Location { get { return _Location; } }

        /// <summary>
        /// ParentTray is resolved through the wrapped location, not from ParentReference.
        /// </summary>
        public ITray ParentTray { get { return Location.Tray; } }

        public override string ToString()
        {
            // Some classes like alarm don't provide a Name(), and the stock CLass Name strips off the SYMbol.
            string name = this.GetType().Name;
            // Strips a leading SYMbol prefix from the runtime type name, so a SYMbolAlarm prints
            // as "Alarm in Tray " followed by the parent tray's text.
            if (name.StartsWith("SYMbol"))
                name = name.Substring("SYMbol".Length);
            return String.Format("{0} in Tray {1}", name, ParentTray);
        }
    }
}
