/*
 * Holds what the array reports about volumes, volume groups, disk pools, free extents and volume
 * candidates, as plain get/set data objects built on the XDRStruct, XDREnum and SYMbolUnion bases
 * from the jrpc namespace. The types nest: a Volume names its group through a VolumeGroupRef and
 * owns VolumeCache, VolumePerms and VolumeMediaScanParams objects, while a VolumeGroup owns a
 * VolumeGroupTypeData union whose VolumeGroupType discriminant selects the DiskPoolData arm. Every
 * instance reference field starts as a fresh default object or an empty array, so getters return
 * non-null until a setter is handed null. Getters and setters pass stored references straight
 * through, so changes made through a returned object show in its owner.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Volumes, volume groups and disk pools.

    /// <summary>
    /// A standard volume.
    /// </summary>
    public class Volume : XDRStruct
    {
        /// <summary>
        /// Field initializers run before this base call in C#, so an object built on this
        /// deserialization path still starts with the default objects and zero values below before
        /// XDRStruct handles info and context.
        /// </summary>
        protected Volume(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Identifies this volume; a fresh default VolumeRef until setVolumeRef stores another.
        /// </summary>
        private VolumeRef volumeRef = new VolumeRef();
        /// <summary>
        /// Same type as the volumeGroupRef fields of VolumeGroup, GhostVolume and FreeExtent, the
        /// field these records share to name one group.
        /// </summary>
        private VolumeGroupRef volumeGroupRef = new VolumeGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private VolumeStatus status = new VolumeStatus();
        private VolumeAction action = new VolumeAction();
        private RAIDLevel raidLevel = new RAIDLevel();
        /// <summary>
        /// Held as a long, like sectorOffset and the other capacity figures in this file, so values
        /// past the int range fit; no unit is fixed here and the setter stores any value, negative
        /// included.
        /// </summary>
        private long capacity;
        /// <summary>
        /// blkSize and segmentSize are plain ints with no range check; nothing in this class ties
        /// them to capacity, so code that derives sizes from them must check them itself, including
        /// for zero.
        /// </summary>
        private int blkSize;
        private int segmentSize;
        private long sectorOffset;
        /// <summary>
        /// An int kept apart from volumeRef; the two are set independently and nothing here keeps
        /// them consistent.
        /// </summary>
        private int volumeHandle;
        private int reconPriority;
        /// <summary>
        /// These flags are false on a new object and change only through their setters.
        /// </summary>
        private bool offline;
        private bool extremeProtection;
        private bool preReadRedundancyCheckEnabled;
        private bool applicationTagOwned;
        private int mgmtClientAttribute;
        private ProtectionType protectionType = new ProtectionType();
        /// <summary>
        /// Starts as an empty array rather than null, so readers can take Length without a null
        /// check; getWorldWideName returns this same array, so writing into it changes the volume,
        /// and setWorldWideName keeps the caller's array without copying it.
        /// </summary>
        private byte[] worldWideName = new byte[0];
        /// <summary>
        /// currentManager and preferredManager are separate ControllerRef objects, so the two may
        /// differ; each is a fresh default until set.
        /// </summary>
        private ControllerRef currentManager = new ControllerRef();
        private ControllerRef preferredManager = new ControllerRef();
        /// <summary>
        /// Nested structs owned by the volume: getCache, getPerms and getMediaScan return these
        /// objects themselves, so a call such as getCache().setReadCacheEnable(true) changes this
        /// volume in place.
        /// </summary>
        private VolumeCache cache = new VolumeCache();
        private VolumePerms perms = new VolumePerms();
        private VolumeMediaScanParams mediaScan = new VolumeMediaScanParams();

        /// <summary>
        /// Leaves every field at its initializer: zero numbers, false flags, default nested objects
        /// and an empty world-wide name.
        /// </summary>
        public Volume()
        {
        }

        /// <summary>
        /// The body assigns no field of its own, so whatever this constructor takes from other is
        /// done by the XDRStruct base.
        /// </summary>
        public Volume(Volume other) : base(other)
        {
        }

        /// <summary>
        /// The accessors below do no validation and no copying; a setter accepts null, after which
        /// the matching getter returns null.
        /// </summary>
        public virtual VolumeRef getVolumeRef() { return volumeRef; }
        public virtual void setVolumeRef(VolumeRef value) { volumeRef = value; }
        public virtual VolumeGroupRef getVolumeGroupRef() { return volumeGroupRef; }
        public virtual void setVolumeGroupRef(VolumeGroupRef value) { volumeGroupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual VolumeStatus getStatus() { return status; }
        public virtual void setStatus(VolumeStatus value) { status = value; }
        public virtual VolumeAction getAction() { return action; }
        public virtual void setAction(VolumeAction value) { action = value; }
        public virtual RAIDLevel getRaidLevel() { return raidLevel; }
        public virtual void setRaidLevel(RAIDLevel value) { raidLevel = value; }
        public virtual long getCapacity() { return capacity; }
        public virtual void setCapacity(long value) { capacity = value; }
        public virtual int getBlkSize() { return blkSize; }
        public virtual void setBlkSize(int value) { blkSize = value; }
        public virtual int getSegmentSize() { return segmentSize; }
        public virtual void setSegmentSize(int value) { segmentSize = value; }
        public virtual long getSectorOffset() { return sectorOffset; }
        public virtual void setSectorOffset(long value) { sectorOffset = value; }
        public virtual int getVolumeHandle() { return volumeHandle; }
        public virtual void setVolumeHandle(int value) { volumeHandle = value; }
        public virtual int getReconPriority() { return reconPriority; }
        public virtual void setReconPriority(int value) { reconPriority = value; }
        public virtual bool getOffline() { return offline; }
        public virtual void setOffline(bool value) { offline = value; }
        public virtual bool getExtremeProtection() { return extremeProtection; }
        public virtual void setExtremeProtection(bool value) { extremeProtection = value; }
        public virtual bool getPreReadRedundancyCheckEnabled() { return preReadRedundancyCheckEnabled; }
        public virtual void setPreReadRedundancyCheckEnabled(bool value) { preReadRedundancyCheckEnabled = value; }
        public virtual bool getApplicationTagOwned() { return applicationTagOwned; }
        public virtual void setApplicationTagOwned(bool value) { applicationTagOwned = value; }
        public virtual int getMgmtClientAttribute() { return mgmtClientAttribute; }
        public virtual void setMgmtClientAttribute(int value) { mgmtClientAttribute = value; }
        public virtual ProtectionType getProtectionType() { return protectionType; }
        public virtual void setProtectionType(ProtectionType value) { protectionType = value; }
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
        public virtual ControllerRef getCurrentManager() { return currentManager; }
        public virtual void setCurrentManager(ControllerRef value) { currentManager = value; }
        public virtual ControllerRef getPreferredManager() { return preferredManager; }
        public virtual void setPreferredManager(ControllerRef value) { preferredManager = value; }
        public virtual VolumeCache getCache() { return cache; }
        public virtual void setCache(VolumeCache value) { cache = value; }
        public virtual VolumePerms getPerms() { return perms; }
        public virtual void setPerms(VolumePerms value) { perms = value; }
        public virtual VolumeMediaScanParams getMediaScan() { return mediaScan; }
        public virtual void setMediaScan(VolumeMediaScanParams value) { mediaScan = value; }
    }

    /// <summary>
    /// The state of a volume.
    /// </summary>
    public class VolumeStatus : XDREnum
    {

        public VolumeStatus()
        {
        }

        /// <summary>
        /// Takes the raw value; this class defines no named values and checks the int against
        /// nothing, so any int is accepted.
        /// </summary>
        public VolumeStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What a volume is busy with.
    /// </summary>
    public class VolumeAction : XDREnum
    {

        public VolumeAction()
        {
        }

        /// <summary>
        /// As with VolumeStatus, the int is stored through the base with no check here.
        /// </summary>
        public VolumeAction(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A RAID level.
    /// </summary>
    public class RAIDLevel : XDREnum
    {

        public RAIDLevel()
        {
        }

        /// <summary>
        /// Volume and VolumeGroup each hold their own RAIDLevel instance, so setting one does not
        /// change the other.
        /// </summary>
        public RAIDLevel(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The cache settings of a volume.
    /// </summary>
    public class VolumeCache : XDRStruct
    {
        /// <summary>
        /// Each cache feature has an Enable flag and an Active flag stored separately; each setter
        /// changes one without touching the other, so a pair can disagree.
        /// </summary>
        private bool writeCacheEnable;
        private bool writeCacheActive;
        private bool readCacheEnable;
        private bool readCacheActive;
        private bool mirrorEnable;
        private bool mirrorActive;
        private bool cwob;
        private bool enterpriseCacheDump;
        /// <summary>
        /// An int with no range check; zero and negative values are stored as given.
        /// </summary>
        private int readAheadMultiplier;
        /// <summary>
        /// A default CacheFlushModifier until set; this class applies no particular value to it.
        /// </summary>
        private CacheFlushModifier cacheFlushModifier = new CacheFlushModifier();

        public VolumeCache()
        {
        }

        public virtual bool getWriteCacheEnable() { return writeCacheEnable; }
        public virtual void setWriteCacheEnable(bool value) { writeCacheEnable = value; }
        public virtual bool getWriteCacheActive() { return writeCacheActive; }
        public virtual void setWriteCacheActive(bool value) { writeCacheActive = value; }
        public virtual bool getReadCacheEnable() { return readCacheEnable; }
        public virtual void setReadCacheEnable(bool value) { readCacheEnable = value; }
        public virtual bool getReadCacheActive() { return readCacheActive; }
        public virtual void setReadCacheActive(bool value) { readCacheActive = value; }
        public virtual bool getMirrorEnable() { return mirrorEnable; }
        public virtual void setMirrorEnable(bool value) { mirrorEnable = value; }
        public virtual bool getMirrorActive() { return mirrorActive; }
        public virtual void setMirrorActive(bool value) { mirrorActive = value; }
        public virtual bool getCwob() { return cwob; }
        public virtual void setCwob(bool value) { cwob = value; }
        public virtual bool getEnterpriseCacheDump() { return enterpriseCacheDump; }
        public virtual void setEnterpriseCacheDump(bool value) { enterpriseCacheDump = value; }
        public virtual int getReadAheadMultiplier() { return readAheadMultiplier; }
        public virtual void setReadAheadMultiplier(int value) { readAheadMultiplier = value; }
        public virtual CacheFlushModifier getCacheFlushModifier() { return cacheFlushModifier; }
        public virtual void setCacheFlushModifier(CacheFlushModifier value) { cacheFlushModifier = value; }
    }

    /// <summary>
    /// How long a volume's cache may hold written data.
    /// </summary>
    public class CacheFlushModifier : XDREnum
    {

        public CacheFlushModifier()
        {
        }

        /// <summary>
        /// Stores the raw int through the base; no named values are defined here.
        /// </summary>
        public CacheFlushModifier(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What may be done with a volume.
    /// </summary>
    public class VolumePerms : XDRStruct
    {
        /// <summary>
        /// Eleven independent flags, all false on a new object, so a fresh VolumePerms reads as
        /// every permission unset until its setters are called.
        /// </summary>
        private bool concatVolumeMember;
        private bool mapToLUN;
        private bool snapShot;
        private bool format;
        private bool reconfigure;
        private bool mirrorPrimary;
        private bool mirrorSecondary;
        private bool copySource;
        private bool copyTarget;
        /// <summary>
        /// readable and writable are separate flags, so a volume can be marked as one without the
        /// other.
        /// </summary>
        private bool readable;
        private bool writable;

        public VolumePerms()
        {
        }

        public virtual bool getConcatVolumeMember() { return concatVolumeMember; }
        public virtual void setConcatVolumeMember(bool value) { concatVolumeMember = value; }
        public virtual bool getMapToLUN() { return mapToLUN; }
        public virtual void setMapToLUN(bool value) { mapToLUN = value; }
        public virtual bool getSnapShot() { return snapShot; }
        public virtual void setSnapShot(bool value) { snapShot = value; }
        public virtual bool getFormat() { return format; }
        public virtual void setFormat(bool value) { format = value; }
        public virtual bool getReconfigure() { return reconfigure; }
        public virtual void setReconfigure(bool value) { reconfigure = value; }
        public virtual bool getMirrorPrimary() { return mirrorPrimary; }
        public virtual void setMirrorPrimary(bool value) { mirrorPrimary = value; }
        public virtual bool getMirrorSecondary() { return mirrorSecondary; }
        public virtual void setMirrorSecondary(bool value) { mirrorSecondary = value; }
        public virtual bool getCopySource() { return copySource; }
        public virtual void setCopySource(bool value) { copySource = value; }
        public virtual bool getCopyTarget() { return copyTarget; }
        public virtual void setCopyTarget(bool value) { copyTarget = value; }
        public virtual bool getReadable() { return readable; }
        public virtual void setReadable(bool value) { readable = value; }
        public virtual bool getWritable() { return writable; }
        public virtual void setWritable(bool value) { writable = value; }
    }

    /// <summary>
    /// The media scan settings of a volume.
    /// </summary>
    public class VolumeMediaScanParams : XDRStruct
    {
        private bool enable;
        /// <summary>
        /// Stored apart from enable; nothing here stops it being true while enable is false.
        /// </summary>
        private bool parityValidationEnable;

        public VolumeMediaScanParams()
        {
        }

        public virtual bool getEnable() { return enable; }
        public virtual void setEnable(bool value) { enable = value; }
        public virtual bool getParityValidationEnable() { return parityValidationEnable; }
        public virtual void setParityValidationEnable(bool value) { parityValidationEnable = value; }
    }

    /// <summary>
    /// How far a long-running volume operation has got.
    /// </summary>
    public class VolumeActionProgress : XDRStruct
    {
        /// <summary>
        /// A plain int with no clamp; nothing here keeps it within 0 to 100, so readers that show
        /// it as a percentage must bound it themselves.
        /// </summary>
        private int percentComplete;

        public VolumeActionProgress()
        {
        }

        public virtual int getPercentComplete() { return percentComplete; }
        public virtual void setPercentComplete(int value) { percentComplete = value; }
    }

    /// <summary>
    /// The access volume: the volume hosts manage the array through.
    /// </summary>
    public class AccessVolume : XDRStruct
    {
        /// <summary>
        /// Typed as AbstractVolRef rather than VolumeRef, as in GhostVolume, so this reference is
        /// not interchangeable with Volume's in typed code.
        /// </summary>
        private AbstractVolRef accessVolumeRef = new AbstractVolRef();
        private long capacity;
        private byte[] worldWideName = new byte[0];

        public AccessVolume()
        {
        }

        public AccessVolume(AccessVolume other) : base(other)
        {
        }

        public virtual AbstractVolRef getAccessVolumeRef() { return accessVolumeRef; }
        public virtual void setAccessVolumeRef(AbstractVolRef value) { accessVolumeRef = value; }
        public virtual long getCapacity() { return capacity; }
        public virtual void setCapacity(long value) { capacity = value; }
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// A volume whose drives are missing.
    /// </summary>
    public class GhostVolume : XDRStruct
    {
        /// <summary>
        /// Keeps only identity, group, label, capacity and world-wide name; none of Volume's
        /// status, cache, permission or controller data is held.
        /// </summary>
        private AbstractVolRef volumeRef = new AbstractVolRef();
        private VolumeGroupRef volumeGroupRef = new VolumeGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private long capacity;
        private byte[] worldWideName = new byte[0];

        public GhostVolume()
        {
        }

        public GhostVolume(GhostVolume other) : base(other)
        {
        }

        public virtual AbstractVolRef getVolumeRef() { return volumeRef; }
        public virtual void setVolumeRef(AbstractVolRef value) { volumeRef = value; }
        public virtual VolumeGroupRef getVolumeGroupRef() { return volumeGroupRef; }
        public virtual void setVolumeGroupRef(VolumeGroupRef value) { volumeGroupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual long getCapacity() { return capacity; }
        public virtual void setCapacity(long value) { capacity = value; }
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// A volume whose capacity is being increased.
    /// </summary>
    public class DVEVolume : XDRStruct
    {
        /// <summary>
        /// Names the volume by VolumeRef only; amountOfIncrease beside it is a long with no sign
        /// check, so a negative value is stored as given.
        /// </summary>
        private VolumeRef volume = new VolumeRef();
        private long amountOfIncrease;

        public DVEVolume()
        {
        }

        public virtual VolumeRef getVolume() { return volume; }
        public virtual void setVolume(VolumeRef value) { volume = value; }
        public virtual long getAmountOfIncrease() { return amountOfIncrease; }
        public virtual void setAmountOfIncrease(long value) { amountOfIncrease = value; }
    }

    /// <summary>
    /// A volume group or disk pool: the drives volumes are carved from.
    /// </summary>
    public class VolumeGroup : XDRStruct
    {
        /// <summary>
        /// Declared ahead of the other fields but reached only through getWorldWideName and
        /// setWorldWideName at the end of the class; like Volume's, it starts as an empty array.
        /// </summary>
        private byte[] worldWideName = new byte[0];

        protected VolumeGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private VolumeGroupRef volumeGroupRef = new VolumeGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        /// <summary>
        /// An int set by callers; nothing in this class increments or compares it.
        /// </summary>
        private int sequenceNum;
        private VolumeGroupState state = new VolumeGroupState();
        private RAIDLevel raidLevel = new RAIDLevel();
        /// <summary>
        /// A default SecurityType instance, not one of the shared static ones; the class's
        /// constants are not applied to it until a setter stores another.
        /// </summary>
        private SecurityType securityType = new SecurityType();
        private bool offline;
        /// <summary>
        /// Carries the group's kind and, for a disk pool, its DiskPoolData arm.
        /// </summary>
        private VolumeGroupTypeData volumeGroupData = new VolumeGroupTypeData();

        public VolumeGroup()
        {
        }

        public VolumeGroup(VolumeGroup other) : base(other)
        {
        }

        public virtual VolumeGroupRef getVolumeGroupRef() { return volumeGroupRef; }
        public virtual void setVolumeGroupRef(VolumeGroupRef value) { volumeGroupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual int getSequenceNum() { return sequenceNum; }
        public virtual void setSequenceNum(int value) { sequenceNum = value; }
        public virtual VolumeGroupState getState() { return state; }
        public virtual void setState(VolumeGroupState value) { state = value; }
        public virtual RAIDLevel getRaidLevel() { return raidLevel; }
        public virtual void setRaidLevel(RAIDLevel value) { raidLevel = value; }
        public virtual SecurityType getSecurityType() { return securityType; }
        public virtual void setSecurityType(SecurityType value) { securityType = value; }
        public virtual bool getOffline() { return offline; }
        public virtual void setOffline(bool value) { offline = value; }
        /// <summary>
        /// Returns the union object itself, so calling setType on it changes which kind this group
        /// reports without going through setVolumeGroupData.
        /// </summary>
        public virtual VolumeGroupTypeData getVolumeGroupData() { return volumeGroupData; }
        public virtual void setVolumeGroupData(VolumeGroupTypeData value) { volumeGroupData = value; }

        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// The state of a volume group.
    /// </summary>
    public class VolumeGroupState : XDREnum
    {

        public VolumeGroupState()
        {
        }

        public VolumeGroupState(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Whether a group's drives can be secured, and whether they are.
    /// </summary>
    public class SecurityType : XDREnum
    {
        /// <summary>
        /// Raw values for the three cases; SECURITY_NONE has no shared instance below, so code
        /// testing for it works with the int.
        /// </summary>
        public const int SECURITY_NONE = 1;
        public const int SECURITY_CAPABLE = 2;
        public const int SECURITY_ENABLED = 3;
        /// <summary>
        /// Shared instances: every reader of capable or enabled gets the same object, and readonly
        /// fixes only the reference, not that object's state, so callers must not alter them.
        /// </summary>
        public static readonly SecurityType capable = new SecurityType(SECURITY_CAPABLE);
        public static readonly SecurityType enabled = new SecurityType(SECURITY_ENABLED);

        public SecurityType()
        {
        }

        public SecurityType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What kind of group a volume group is, with a disk pool's own data.
    /// </summary>
    public class VolumeGroupTypeData : SYMbolUnion
    {
        /// <summary>
        /// Maps each discriminant value to the class of its arm; only VOLUME_GROUP_DISK_POOL has an
        /// entry, so a traditional or unknown group has no arm type. armType reads only this table,
        /// so a new arm needs an entry here plus a getter like getDiskPoolData.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { VolumeGroupType.VOLUME_GROUP_DISK_POOL, typeof(DiskPoolData) },
        };

        /// <summary>
        /// The discriminant; discriminant() returns this very object, so replacing it with setType
        /// changes what the union reports as its kind.
        /// </summary>
        private VolumeGroupType type = new VolumeGroupType();

        public VolumeGroupTypeData()
        {
        }

        protected override XDREnum discriminant() { return type; }
        /// <summary>
        /// Looks the value up in ARMS: 2 gives typeof(DiskPoolData), while 1 or 0 finds no entry
        /// and yields null. The out variable named type shadows the field of the same name inside
        /// this method, so the field is neither read nor changed here.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual VolumeGroupType getType() { return type; }
        public virtual void setType(VolumeGroupType value) { type = value; }
        /// <summary>
        /// Asks the base for the arm stored under VOLUME_GROUP_DISK_POOL; what comes back when the
        /// discriminant holds another value is decided by armFor.
        /// </summary>
        public virtual DiskPoolData getDiskPoolData() { return armFor<DiskPoolData>(VolumeGroupType.VOLUME_GROUP_DISK_POOL); }
    }

    /// <summary>
    /// Whether a volume group is a plain group or a disk pool.
    /// </summary>
    public class VolumeGroupType : XDREnum
    {
        /// <summary>
        /// Raw discriminant values; 0 and 1 have no ARMS entry, only 2 does.
        /// </summary>
        public const int VOLUME_GROUP_UNKNOWN = 0;
        public const int VOLUME_GROUP_TRADITIONAL = 1;
        public const int VOLUME_GROUP_DISK_POOL = 2;

        public VolumeGroupType()
        {
        }

        public VolumeGroupType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The settings of a disk pool.
    /// </summary>
    public class DiskPoolData : XDRStruct
    {
        /// <summary>
        /// A long like the other capacity amounts; it sits apart from them in the source but has
        /// its own getter and setter at the end.
        /// </summary>
        private long unusableCapacity;

        /// <summary>
        /// A long with no check against zero; any code dividing by it must guard that case itself.
        /// </summary>
        private long allocGranularity;
        /// <summary>
        /// Warning and critical thresholds are separate ints; nothing here checks that warning lies
        /// below critical or that either stays within a range.
        /// </summary>
        private int poolUtilizationWarningThreshold;
        private int poolUtilizationCriticalThreshold;
        private long reconstructionReservedAmt;
        /// <summary>
        /// The configured count and its Current counterpart are set independently, so they can
        /// differ and nothing here reconciles them.
        /// </summary>
        private int reconstructionReservedDriveCount;
        private int reconstructionReservedDriveCountCurrent;

        public DiskPoolData()
        {
        }

        public virtual long getAllocGranularity() { return allocGranularity; }
        public virtual void setAllocGranularity(long value) { allocGranularity = value; }
        public virtual int getPoolUtilizationWarningThreshold() { return poolUtilizationWarningThreshold; }
        public virtual void setPoolUtilizationWarningThreshold(int value) { poolUtilizationWarningThreshold = value; }
        public virtual int getPoolUtilizationCriticalThreshold() { return poolUtilizationCriticalThreshold; }
        public virtual void setPoolUtilizationCriticalThreshold(int value) { poolUtilizationCriticalThreshold = value; }
        public virtual long getReconstructionReservedAmt() { return reconstructionReservedAmt; }
        public virtual void setReconstructionReservedAmt(long value) { reconstructionReservedAmt = value; }
        public virtual int getReconstructionReservedDriveCount() { return reconstructionReservedDriveCount; }
        public virtual void setReconstructionReservedDriveCount(int value) { reconstructionReservedDriveCount = value; }
        public virtual int getReconstructionReservedDriveCountCurrent() { return reconstructionReservedDriveCountCurrent; }
        public virtual void setReconstructionReservedDriveCountCurrent(int value) { reconstructionReservedDriveCountCurrent = value; }

        public virtual long getUnusableCapacity() { return unusableCapacity; }
        public virtual void setUnusableCapacity(long value) { unusableCapacity = value; }
    }

    /// <summary>
    /// Free capacity in a volume group.
    /// </summary>
    public class FreeExtent : XDRStruct
    {
        /// <summary>
        /// freeExtentRef names this extent and volumeGroupRef the group it lies in; rawCapacity is
        /// a long stored as given.
        /// </summary>
        private FreeExtentRef freeExtentRef = new FreeExtentRef();
        private VolumeGroupRef volumeGroupRef = new VolumeGroupRef();
        private long rawCapacity;

        public FreeExtent()
        {
        }

        public FreeExtent(FreeExtent other) : base(other)
        {
        }

        public virtual FreeExtentRef getFreeExtentRef() { return freeExtentRef; }
        public virtual void setFreeExtentRef(FreeExtentRef value) { freeExtentRef = value; }
        public virtual VolumeGroupRef getVolumeGroupRef() { return volumeGroupRef; }
        public virtual void setVolumeGroupRef(VolumeGroupRef value) { volumeGroupRef = value; }
        public virtual long getRawCapacity() { return rawCapacity; }
        public virtual void setRawCapacity(long value) { rawCapacity = value; }
    }

    /// <summary>
    /// A volume that could be made.
    /// </summary>
    public class VolumeCandidate : XDRStruct
    {
        /// <summary>
        /// The only field: a fresh default capabilities object until set, returned by reference
        /// like every other nested struct here.
        /// </summary>
        private ProtectionInformationCapabilities protectionInformationCapabilities = new ProtectionInformationCapabilities();

        public VolumeCandidate()
        {
        }

        public virtual ProtectionInformationCapabilities getProtectionInformationCapabilities() { return protectionInformationCapabilities; }
        public virtual void setProtectionInformationCapabilities(ProtectionInformationCapabilities value) { protectionInformationCapabilities = value; }
    }
}
