/*
 * Describes volumes built from other volumes: thin volumes, concatenations and their members,
 * volume copies, snapshots, metadata volumes and flash caches, plus the enum wrappers for their
 * states and policies. Every class holds its data in private fields with virtual get/set pairs,
 * and every reference-typed field starts as a new object or an empty array, so a freshly built
 * object never returns null until a setter stores one. The classes point at one another through
 * reference fields rather than holding each other. ConcatVolumeCandidate and FlashCacheDriveInfo
 * are unions: a discriminant field picks the arm, a static dictionary maps each discriminant value
 * to its arm type, and each arm getter hands its own constant to armFor.
 */
using System.Runtime.Serialization;
using System;
using System.Collections.Generic;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Volumes built on other volumes: thin volumes, concatenations, copies and snapshots.

    /// <summary>
    /// A thin volume: its capacity is taken from a repository as it is written.
    /// </summary>
    public class ThinVolume : XDRStruct
    {
        private bool offline;

        /// <summary>
        /// The identity of this thin volume. It starts as its own new ThinVolumeRef, so
        /// getVolumeRef works before any setter runs.
        /// </summary>
        private ThinVolumeRef volumeRef = new ThinVolumeRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private ThinVolumeStatus status = new ThinVolumeStatus();
        /// <summary>
        /// capacity, maxVirtualCapacity, initialProvisionedCapacity and provisionedCapacityQuota
        /// are independent longs. No setter here compares them or keeps an order among them, so
        /// each holds exactly what was last set.
        /// </summary>
        private long capacity;
        private bool applicationTagOwned;
        private int mgmtClientAttribute;
        private VolumeCache volumeCache = new VolumeCache();
        private VolumePerms perms = new VolumePerms();
        /// <summary>
        /// currentManager and preferredManager are two separate ControllerRef objects, so the
        /// controller that manages the volume now and the preferred one can hold different values.
        /// </summary>
        private ControllerRef currentManager = new ControllerRef();
        private ControllerRef preferredManager = new ControllerRef();
        private bool preReadRedundancyCheckEnabled;
        private ProtectionType protectionType = new ProtectionType();
        private int reconPriority;
        private int volumeHandle;
        /// <summary>
        /// Starts as a zero-length array, not null, so getWorldWideName().Length is 0 until a value
        /// is set.
        /// </summary>
        private byte[] worldWideName = new byte[0];
        /// <summary>
        /// Uses ConcatVolumeRef, the same type that identifies a ConcatVolume and that
        /// ConcatVolumeMember holds for its parent. This is how a thin volume names its repository
        /// without holding the ConcatVolume itself.
        /// </summary>
        private ConcatVolumeRef repositoryRef = new ConcatVolumeRef();
        private int allocationGranularity;
        private long maxVirtualCapacity;
        private long initialProvisionedCapacity;
        private long provisionedCapacityQuota;
        /// <summary>
        /// Stored as given; no range check is made here, so any int, including a negative one, is
        /// kept.
        /// </summary>
        private int growthAlertThreshold;
        private ThinVolumeRepositoryExpansionPolicy expansionPolicy = new ThinVolumeRepositoryExpansionPolicy();

        /// <summary>
        /// Leaves every field at its initializer: numbers at 0, flags false, references as fresh
        /// default objects.
        /// </summary>
        public ThinVolume()
        {
        }

        /// <summary>
        /// The getters return the stored object itself, not a copy, so changing what they return
        /// changes this ThinVolume too.
        /// </summary>
        public virtual ThinVolumeRef getVolumeRef() { return volumeRef; }
        /// <summary>
        /// The setters store the argument as is. A null passed here is kept and later returned by
        /// the getter.
        /// </summary>
        public virtual void setVolumeRef(ThinVolumeRef value) { volumeRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual ThinVolumeStatus getStatus() { return status; }
        public virtual void setStatus(ThinVolumeStatus value) { status = value; }
        public virtual long getCapacity() { return capacity; }
        public virtual void setCapacity(long value) { capacity = value; }
        public virtual bool getApplicationTagOwned() { return applicationTagOwned; }
        public virtual void setApplicationTagOwned(bool value) { applicationTagOwned = value; }
        public virtual int getMgmtClientAttribute() { return mgmtClientAttribute; }
        public virtual void setMgmtClientAttribute(int value) { mgmtClientAttribute = value; }
        public virtual VolumeCache getVolumeCache() { return volumeCache; }
        public virtual void setVolumeCache(VolumeCache value) { volumeCache = value; }
        public virtual VolumePerms getPerms() { return perms; }
        public virtual void setPerms(VolumePerms value) { perms = value; }
        public virtual ControllerRef getCurrentManager() { return currentManager; }
        public virtual void setCurrentManager(ControllerRef value) { currentManager = value; }
        public virtual ControllerRef getPreferredManager() { return preferredManager; }
        public virtual void setPreferredManager(ControllerRef value) { preferredManager = value; }
        public virtual bool getPreReadRedundancyCheckEnabled() { return preReadRedundancyCheckEnabled; }
        public virtual void setPreReadRedundancyCheckEnabled(bool value) { preReadRedundancyCheckEnabled = value; }
        public virtual ProtectionType getProtectionType() { return protectionType; }
        public virtual void setProtectionType(ProtectionType value) { protectionType = value; }
        public virtual int getReconPriority() { return reconPriority; }
        public virtual void setReconPriority(int value) { reconPriority = value; }
        public virtual int getVolumeHandle() { return volumeHandle; }
        public virtual void setVolumeHandle(int value) { volumeHandle = value; }
        /// <summary>
        /// Returns the same array instance. After setWorldWideName(a), writing a[0] also changes
        /// what this getter returns, because the array is never copied.
        /// </summary>
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
        public virtual ConcatVolumeRef getRepositoryRef() { return repositoryRef; }
        public virtual void setRepositoryRef(ConcatVolumeRef value) { repositoryRef = value; }
        public virtual int getAllocationGranularity() { return allocationGranularity; }
        public virtual void setAllocationGranularity(int value) { allocationGranularity = value; }
        public virtual long getMaxVirtualCapacity() { return maxVirtualCapacity; }
        public virtual void setMaxVirtualCapacity(long value) { maxVirtualCapacity = value; }
        public virtual long getInitialProvisionedCapacity() { return initialProvisionedCapacity; }
        public virtual void setInitialProvisionedCapacity(long value) { initialProvisionedCapacity = value; }
        public virtual long getProvisionedCapacityQuota() { return provisionedCapacityQuota; }
        public virtual void setProvisionedCapacityQuota(long value) { provisionedCapacityQuota = value; }
        public virtual int getGrowthAlertThreshold() { return growthAlertThreshold; }
        public virtual void setGrowthAlertThreshold(int value) { growthAlertThreshold = value; }
        public virtual ThinVolumeRepositoryExpansionPolicy getExpansionPolicy() { return expansionPolicy; }
        public virtual void setExpansionPolicy(ThinVolumeRepositoryExpansionPolicy value) { expansionPolicy = value; }

        /// <summary>
        /// The offline flag is declared apart from the other fields, but it is stored and returned
        /// the same way as the rest.
        /// </summary>
        public virtual bool getOffline() { return offline; }
        public virtual void setOffline(bool value) { offline = value; }
    }

    /// <summary>
    /// The state of a thin volume.
    /// </summary>
    public class ThinVolumeStatus : XDREnum
    {

        /// <summary>
        /// Leaves the numeric value to whatever the XDREnum base sets by default.
        /// </summary>
        public ThinVolumeStatus()
        {
        }

        /// <summary>
        /// Passes the value straight to the base. This class checks no range, so new
        /// ThinVolumeStatus(99) is built like any other value.
        /// </summary>
        public ThinVolumeStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// How a thin volume's repository grows.
    /// </summary>
    public class ThinVolumeRepositoryExpansionPolicy : XDREnum
    {

        public ThinVolumeRepositoryExpansionPolicy()
        {
        }

        /// <summary>
        /// Like the other enum wrappers here, the int goes to the XDREnum base unchecked.
        /// </summary>
        public ThinVolumeRepositoryExpansionPolicy(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A volume made of other volumes laid end to end.
    /// </summary>
    public class ConcatVolume : XDRStruct
    {
        /// <summary>
        /// The identity of this concatenation. A ThinVolume's repositoryRef and a member's
        /// concatVolRef use this same type.
        /// </summary>
        private ConcatVolumeRef concatVolRef = new ConcatVolumeRef();
        private VolumeMediaScanParams mediaScanParams = new VolumeMediaScanParams();

        public ConcatVolume()
        {
        }

        /// <summary>
        /// Hands the source object to the XDRStruct base; the body adds no work of its own.
        /// </summary>
        public ConcatVolume(ConcatVolume other) : base(other)
        {
        }

        public virtual ConcatVolumeRef getConcatVolRef() { return concatVolRef; }
        public virtual void setConcatVolRef(ConcatVolumeRef value) { concatVolRef = value; }
        public virtual VolumeMediaScanParams getMediaScanParams() { return mediaScanParams; }
        public virtual void setMediaScanParams(VolumeMediaScanParams value) { mediaScanParams = value; }
    }

    /// <summary>
    /// One volume of a concatenated volume.
    /// </summary>
    public class ConcatVolumeMember : XDRStruct
    {
        /// <summary>
        /// Serialization constructor: all the work is in the base. In C#, field initializers run
        /// before the base constructor, so the fields below still start with their default objects
        /// on this path.
        /// </summary>
        protected ConcatVolumeMember(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// The identity of this member entry itself.
        /// </summary>
        private ConcatVolumeMemberRef memberRef = new ConcatVolumeMemberRef();
        /// <summary>
        /// The concatenated volume this member belongs to.
        /// </summary>
        private ConcatVolumeRef concatVolRef = new ConcatVolumeRef();
        /// <summary>
        /// The volume that supplies this member's storage. Its type is AbstractVolRef, not
        /// VolumeRef, so it is not limited to one kind of volume.
        /// </summary>
        private AbstractVolRef storageVolumeRef = new AbstractVolRef();

        public ConcatVolumeMember()
        {
        }

        public ConcatVolumeMember(ConcatVolumeMember other) : base(other)
        {
        }

        public virtual ConcatVolumeMemberRef getMemberRef() { return memberRef; }
        public virtual void setMemberRef(ConcatVolumeMemberRef value) { memberRef = value; }
        public virtual ConcatVolumeRef getConcatVolRef() { return concatVolRef; }
        public virtual void setConcatVolRef(ConcatVolumeRef value) { concatVolRef = value; }
        public virtual AbstractVolRef getStorageVolumeRef() { return storageVolumeRef; }
        public virtual void setStorageVolumeRef(AbstractVolRef value) { storageVolumeRef = value; }
    }

    /// <summary>
    /// Whether a repository candidate is a new volume or existing ones.
    /// </summary>
    public class ConcatVolumeCandidateType : XDREnum
    {
        /// <summary>
        /// These two values are the only keys in ConcatVolumeCandidate.ARMS. No constant is defined
        /// for 0.
        /// </summary>
        public const int CONCAT_VOLUME_CANDIDATE_NEW = 1;
        public const int CONCAT_VOLUME_CANDIDATE_EXISTING = 2;

        public ConcatVolumeCandidateType()
        {
        }

        public ConcatVolumeCandidateType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A candidate for a repository: a new volume, or existing volumes.
    /// </summary>
    public class ConcatVolumeCandidate : SYMbolUnion
    {
        /// <summary>
        /// A static read-only table shared by every instance; it maps each discriminant value to
        /// the type of its arm. With candType at 2, armType(2) looks up 2 and returns
        /// typeof(ConcatVolumeExistingVolumeCandidate).
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { ConcatVolumeCandidateType.CONCAT_VOLUME_CANDIDATE_NEW, typeof(ConcatVolumeNewVolumeCandidate) },
            { ConcatVolumeCandidateType.CONCAT_VOLUME_CANDIDATE_EXISTING, typeof(ConcatVolumeExistingVolumeCandidate) },
        };

        /// <summary>
        /// The discriminant. Its value decides which of the two arm getters matches the data held.
        /// </summary>
        private ConcatVolumeCandidateType candType = new ConcatVolumeCandidateType();

        public ConcatVolumeCandidate()
        {
        }

        /// <summary>
        /// Returns the candType field itself. If setCandType replaces that object, discriminant()
        /// reports the new one from then on.
        /// </summary>
        protected override XDREnum discriminant() { return candType; }
        /// <summary>
        /// TryGetValue never throws on an unknown key. A value outside the table, such as 0 or 3,
        /// makes armType return null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual ConcatVolumeCandidateType getCandType() { return candType; }
        public virtual void setCandType(ConcatVolumeCandidateType value) { candType = value; }
        public virtual ConcatVolumeNewVolumeCandidate getNewVolCandidate()
        {
            // Asks armFor for the arm keyed by NEW (1), typed as the new-volume candidate.
            return armFor<ConcatVolumeNewVolumeCandidate>(ConcatVolumeCandidateType.CONCAT_VOLUME_CANDIDATE_NEW);
        }
        public virtual ConcatVolumeExistingVolumeCandidate getExistVolCandidate()
        {
            // Asks armFor for the arm keyed by EXISTING (2), typed as the existing-volume
            // candidate.
            return armFor<ConcatVolumeExistingVolumeCandidate>(ConcatVolumeCandidateType.CONCAT_VOLUME_CANDIDATE_EXISTING);
        }
    }

    /// <summary>
    /// A new volume to make in a volume group, as a repository candidate.
    /// </summary>
    public class ConcatVolumeNewVolumeCandidate : XDRStruct
    {
        /// <summary>
        /// The label of the volume group in which the new member volume is to be made.
        /// </summary>
        private UserAssignedLabel memberVolumeGroupLabel = new UserAssignedLabel();
        /// <summary>
        /// A description of the volume to create, held as a VolumeCandidate.
        /// </summary>
        private VolumeCandidate memberCandidate = new VolumeCandidate();

        public ConcatVolumeNewVolumeCandidate()
        {
        }

        public virtual UserAssignedLabel getMemberVolumeGroupLabel() { return memberVolumeGroupLabel; }
        public virtual void setMemberVolumeGroupLabel(UserAssignedLabel value) { memberVolumeGroupLabel = value; }
        public virtual VolumeCandidate getMemberCandidate() { return memberCandidate; }
        public virtual void setMemberCandidate(VolumeCandidate value) { memberCandidate = value; }
    }

    /// <summary>
    /// Existing volumes, as a repository candidate.
    /// </summary>
    public class ConcatVolumeExistingVolumeCandidate : XDRStruct
    {
        /// <summary>
        /// Starts as an empty array, not null. The setter stores the caller's array without copying
        /// it, and no check for empty or duplicate entries is made here.
        /// </summary>
        private VolumeRef[] memberVolumeRef = new VolumeRef[0];

        public ConcatVolumeExistingVolumeCandidate()
        {
        }

        public virtual VolumeRef[] getMemberVolumeRef() { return memberVolumeRef; }
        public virtual void setMemberVolumeRef(VolumeRef[] value) { memberVolumeRef = value; }
    }

    /// <summary>
    /// A copy from one volume to another.
    /// </summary>
    public class VolumeCopy : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected VolumeCopy(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private VolumeCopyRef volcopyRef = new VolumeCopyRef();
        /// <summary>
        /// Source and target are two separate AbstractVolRef fields. Nothing here checks that they
        /// differ.
        /// </summary>
        private AbstractVolRef sourceVolume = new AbstractVolRef();
        private AbstractVolRef targetVolume = new AbstractVolRef();
        private CopyStatus status = new CopyStatus();
        private CopyPriority copyPriority = new CopyPriority();
        /// <summary>
        /// The start and complete times are plain longs, stored as given. No check is made here
        /// that the completion time follows the start time.
        /// </summary>
        private long copyStartTime;
        private long copyCompleteTime;
        /// <summary>
        /// A plain flag, stored as given; no other member here reads it.
        /// </summary>
        private bool idleTargetWriteProt;
        /// <summary>
        /// The controller that manages this copy now.
        /// </summary>
        private ControllerRef currentManager = new ControllerRef();

        public VolumeCopy()
        {
        }

        public VolumeCopy(VolumeCopy other) : base(other)
        {
        }

        public virtual VolumeCopyRef getVolcopyRef() { return volcopyRef; }
        public virtual void setVolcopyRef(VolumeCopyRef value) { volcopyRef = value; }
        public virtual AbstractVolRef getSourceVolume() { return sourceVolume; }
        public virtual void setSourceVolume(AbstractVolRef value) { sourceVolume = value; }
        public virtual AbstractVolRef getTargetVolume() { return targetVolume; }
        public virtual void setTargetVolume(AbstractVolRef value) { targetVolume = value; }
        public virtual CopyStatus getStatus() { return status; }
        public virtual void setStatus(CopyStatus value) { status = value; }
        public virtual CopyPriority getCopyPriority() { return copyPriority; }
        public virtual void setCopyPriority(CopyPriority value) { copyPriority = value; }
        public virtual long getCopyStartTime() { return copyStartTime; }
        public virtual void setCopyStartTime(long value) { copyStartTime = value; }
        public virtual long getCopyCompleteTime() { return copyCompleteTime; }
        public virtual void setCopyCompleteTime(long value) { copyCompleteTime = value; }
        public virtual bool getIdleTargetWriteProt() { return idleTargetWriteProt; }
        public virtual void setIdleTargetWriteProt(bool value) { idleTargetWriteProt = value; }
        public virtual ControllerRef getCurrentManager() { return currentManager; }
        public virtual void setCurrentManager(ControllerRef value) { currentManager = value; }
    }

    /// <summary>
    /// The state of a volume copy.
    /// </summary>
    public class CopyStatus : XDREnum
    {

        public CopyStatus()
        {
        }

        /// <summary>
        /// The int goes to the XDREnum base with no range check.
        /// </summary>
        public CopyStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The priority of a volume copy.
    /// </summary>
    public class CopyPriority : XDREnum
    {

        public CopyPriority()
        {
        }

        /// <summary>
        /// The int goes to the XDREnum base with no range check.
        /// </summary>
        public CopyPriority(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A snapshot of a volume.
    /// </summary>
    public class SnapshotVolume : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected SnapshotVolume(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private SnapshotRef snapshotRef = new SnapshotRef();
        /// <summary>
        /// The volume this snapshot was taken of.
        /// </summary>
        private AbstractVolRef baseVolume = new AbstractVolRef();
        private ControllerRef currentManager = new ControllerRef();
        private long snapshotTime;
        /// <summary>
        /// Stored as given; no unit conversion or rounding is done here.
        /// </summary>
        private long extentSize;
        /// <summary>
        /// fullWarnThreshold and overWarnThreshold are independent. Setting the threshold does not
        /// recompute the flag, and neither does the reverse.
        /// </summary>
        private int fullWarnThreshold;
        private bool overWarnThreshold;
        /// <summary>
        /// repositoryFull reports a state, while repFullPolicy holds the chosen reaction. Each is
        /// stored separately, and neither setter touches the other.
        /// </summary>
        private bool repositoryFull;
        private SnapshotRepositoryFullPolicy repFullPolicy = new SnapshotRepositoryFullPolicy();
        private UserAssignedLabel label = new UserAssignedLabel();
        private SnapshotStatus status = new SnapshotStatus();
        /// <summary>
        /// The repository is typed as VolumeRef, while baseVolume is the wider AbstractVolRef.
        /// </summary>
        private VolumeRef repositoryVolume = new VolumeRef();
        private VolumePerms perms = new VolumePerms();
        /// <summary>
        /// Starts as an empty array, not null. The array is shared, not copied, by both the getter
        /// and the setter.
        /// </summary>
        private byte[] worldWideName = new byte[0];

        public SnapshotVolume()
        {
        }

        public SnapshotVolume(SnapshotVolume other) : base(other)
        {
        }

        public virtual SnapshotRef getSnapshotRef() { return snapshotRef; }
        public virtual void setSnapshotRef(SnapshotRef value) { snapshotRef = value; }
        public virtual AbstractVolRef getBaseVolume() { return baseVolume; }
        public virtual void setBaseVolume(AbstractVolRef value) { baseVolume = value; }
        public virtual ControllerRef getCurrentManager() { return currentManager; }
        public virtual void setCurrentManager(ControllerRef value) { currentManager = value; }
        public virtual long getSnapshotTime() { return snapshotTime; }
        public virtual void setSnapshotTime(long value) { snapshotTime = value; }
        public virtual long getExtentSize() { return extentSize; }
        public virtual void setExtentSize(long value) { extentSize = value; }
        public virtual int getFullWarnThreshold() { return fullWarnThreshold; }
        public virtual void setFullWarnThreshold(int value) { fullWarnThreshold = value; }
        public virtual bool getOverWarnThreshold() { return overWarnThreshold; }
        public virtual void setOverWarnThreshold(bool value) { overWarnThreshold = value; }
        public virtual bool getRepositoryFull() { return repositoryFull; }
        public virtual void setRepositoryFull(bool value) { repositoryFull = value; }
        public virtual SnapshotRepositoryFullPolicy getRepFullPolicy() { return repFullPolicy; }
        public virtual void setRepFullPolicy(SnapshotRepositoryFullPolicy value) { repFullPolicy = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual SnapshotStatus getStatus() { return status; }
        public virtual void setStatus(SnapshotStatus value) { status = value; }
        public virtual VolumeRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(VolumeRef value) { repositoryVolume = value; }
        public virtual VolumePerms getPerms() { return perms; }
        public virtual void setPerms(VolumePerms value) { perms = value; }
        public virtual byte[] getWorldWideName() { return worldWideName; }
        public virtual void setWorldWideName(byte[] value) { worldWideName = value; }
    }

    /// <summary>
    /// The state of a snapshot.
    /// </summary>
    public class SnapshotStatus : XDREnum
    {

        public SnapshotStatus()
        {
        }

        /// <summary>
        /// The int goes to the XDREnum base with no range check.
        /// </summary>
        public SnapshotStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What happens when a snapshot repository is full.
    /// </summary>
    public class SnapshotRepositoryFullPolicy : XDREnum
    {

        public SnapshotRepositoryFullPolicy()
        {
        }

        /// <summary>
        /// The int goes to the XDREnum base with no range check.
        /// </summary>
        public SnapshotRepositoryFullPolicy(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A volume that holds the array's own data, such as mirror logs.
    /// </summary>
    public class MetadataVolume : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected MetadataVolume(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private MetadataVolRef metadataVolRef = new MetadataVolRef();
        /// <summary>
        /// The volume this metadata volume serves, held as an AbstractVolRef.
        /// </summary>
        private AbstractVolRef associatedVolume = new AbstractVolRef();
        /// <summary>
        /// The preferred controller is the only controller field here; this class has no
        /// current-manager field.
        /// </summary>
        private ControllerRef preferredManager = new ControllerRef();

        public MetadataVolume()
        {
        }

        public MetadataVolume(MetadataVolume other) : base(other)
        {
        }

        public virtual MetadataVolRef getMetadataVolRef() { return metadataVolRef; }
        public virtual void setMetadataVolRef(MetadataVolRef value) { metadataVolRef = value; }
        public virtual AbstractVolRef getAssociatedVolume() { return associatedVolume; }
        public virtual void setAssociatedVolume(AbstractVolRef value) { associatedVolume = value; }
        public virtual ControllerRef getPreferredManager() { return preferredManager; }
        public virtual void setPreferredManager(ControllerRef value) { preferredManager = value; }
    }

    /// <summary>
    /// A flash cache: solid-state drives that cache other volumes.
    /// </summary>
    public class FlashCache : XDRStruct
    {
        /// <summary>
        /// Serialization constructor; the base does the work, and field initializers run first.
        /// </summary>
        protected FlashCache(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// A flash cache is made of three parts: its identity, a base of label and states, and a
        /// drive-info union.
        /// </summary>
        private FlashCacheRef flashCacheRef = new FlashCacheRef();
        private FlashCacheBase flashCacheBase = new FlashCacheBase();
        /// <summary>
        /// A union whose discriminant tells whether drive details are present.
        /// </summary>
        private FlashCacheDriveInfo fcDriveInfo = new FlashCacheDriveInfo();

        public FlashCache()
        {
        }

        public FlashCache(FlashCache other) : base(other)
        {
        }

        public virtual FlashCacheRef getFlashCacheRef() { return flashCacheRef; }
        public virtual void setFlashCacheRef(FlashCacheRef value) { flashCacheRef = value; }
        public virtual FlashCacheBase getFlashCacheBase() { return flashCacheBase; }
        public virtual void setFlashCacheBase(FlashCacheBase value) { flashCacheBase = value; }
        public virtual FlashCacheDriveInfo getFcDriveInfo() { return fcDriveInfo; }
        public virtual void setFcDriveInfo(FlashCacheDriveInfo value) { fcDriveInfo = value; }
    }

    /// <summary>
    /// The label and state of a flash cache.
    /// </summary>
    public class FlashCacheBase : XDRStruct
    {
        private UserAssignedLabel label = new UserAssignedLabel();
        private FlashCacheStatus status = new FlashCacheStatus();
        /// <summary>
        /// Stored apart from status, so a caller must set both to keep the cause in step with the
        /// state.
        /// </summary>
        private FlashCacheStatusCause statusCause = new FlashCacheStatusCause();
        private FlashCacheConfigType configType = new FlashCacheConfigType();

        public FlashCacheBase()
        {
        }

        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual FlashCacheStatus getStatus() { return status; }
        public virtual void setStatus(FlashCacheStatus value) { status = value; }
        public virtual FlashCacheStatusCause getStatusCause() { return statusCause; }
        public virtual void setStatusCause(FlashCacheStatusCause value) { statusCause = value; }
        public virtual FlashCacheConfigType getConfigType() { return configType; }
        public virtual void setConfigType(FlashCacheConfigType value) { configType = value; }
    }

    /// <summary>
    /// The state of a flash cache.
    /// </summary>
    public class FlashCacheStatus : XDREnum
    {

        public FlashCacheStatus()
        {
        }

        public FlashCacheStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Why a flash cache is in its state.
    /// </summary>
    public class FlashCacheStatusCause : XDREnum
    {

        public FlashCacheStatusCause()
        {
        }

        public FlashCacheStatusCause(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The workload a flash cache is set up for.
    /// </summary>
    public class FlashCacheConfigType : XDREnum
    {

        public FlashCacheConfigType()
        {
        }

        public FlashCacheConfigType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The drives of a flash cache.
    /// </summary>
    public class FlashCacheDriveInfo : SYMbolUnion
    {
        /// <summary>
        /// The table has one entry. FLASH_CACHE_WITHOUT_DRIVES (0) has no arm, so armType(0)
        /// returns null and that case carries only the discriminant.
        /// </summary>
        private static readonly Dictionary<int, Type> ARMS = new Dictionary<int, Type>
        {
            { FlashCacheType.FLASH_CACHE_WITH_DRIVES, typeof(FlashCacheWithDriveInfo) },
        };

        /// <summary>
        /// The discriminant; the SYMbolUnion base gets it through discriminant().
        /// </summary>
        private FlashCacheType flashCacheType = new FlashCacheType();

        public FlashCacheDriveInfo()
        {
        }

        protected override XDREnum discriminant() { return flashCacheType; }
        /// <summary>
        /// TryGetValue keeps unknown values from throwing. Any value but FLASH_CACHE_WITH_DRIVES
        /// yields null.
        /// </summary>
        protected override Type armType(int value) { return ARMS.TryGetValue(value, out Type type) ? type : null; }
        public virtual FlashCacheType getFlashCacheType() { return flashCacheType; }
        public virtual void setFlashCacheType(FlashCacheType value) { flashCacheType = value; }
        /// <summary>
        /// Asks armFor for the arm keyed by FLASH_CACHE_WITH_DRIVES (1).
        /// </summary>
        public virtual FlashCacheWithDriveInfo getFcWithDrives() { return armFor<FlashCacheWithDriveInfo>(FlashCacheType.FLASH_CACHE_WITH_DRIVES); }
    }

    /// <summary>
    /// Whether a flash cache has drives.
    /// </summary>
    public class FlashCacheType : XDREnum
    {
        /// <summary>
        /// The values 0 and 1 match the ARMS table in FlashCacheDriveInfo, where only 1 has an arm.
        /// </summary>
        public const int FLASH_CACHE_WITHOUT_DRIVES = 0;
        public const int FLASH_CACHE_WITH_DRIVES = 1;

        public FlashCacheType()
        {
        }

        public FlashCacheType(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The drives of a flash cache and what they hold.
    /// </summary>
    public class FlashCacheWithDriveInfo : XDRStruct
    {
        /// <summary>
        /// Stored as given, with no check against any other capacity.
        /// </summary>
        private long usedCapacity;
        private SecurityType securityType = new SecurityType();
        private ProtectionInformationCapabilities protectionInformationCapabilities = new ProtectionInformationCapabilities();

        public FlashCacheWithDriveInfo()
        {
        }

        public virtual long getUsedCapacity() { return usedCapacity; }
        public virtual void setUsedCapacity(long value) { usedCapacity = value; }
        public virtual SecurityType getSecurityType() { return securityType; }
        public virtual void setSecurityType(SecurityType value) { securityType = value; }
        public virtual ProtectionInformationCapabilities getProtectionInformationCapabilities() { return protectionInformationCapabilities; }
        public virtual void setProtectionInformationCapabilities(ProtectionInformationCapabilities value) { protectionInformationCapabilities = value; }
    }

    /// <summary>
    /// A volume a flash cache caches.
    /// </summary>
    public class FlashCacheMap : XDRStruct
    {
        /// <summary>
        /// One map entry pairs one flash cache with one volume. A cache that caches several volumes
        /// needs one entry for each.
        /// </summary>
        private FlashCacheRef flashCacheRef = new FlashCacheRef();
        private VolumeRef volumeRef = new VolumeRef();

        public FlashCacheMap()
        {
        }

        public FlashCacheMap(FlashCacheMap other) : base(other)
        {
        }

        public virtual FlashCacheRef getFlashCacheRef() { return flashCacheRef; }
        public virtual void setFlashCacheRef(FlashCacheRef value) { flashCacheRef = value; }
        public virtual VolumeRef getVolumeRef() { return volumeRef; }
        public virtual void setVolumeRef(VolumeRef value) { volumeRef = value; }
    }
}
