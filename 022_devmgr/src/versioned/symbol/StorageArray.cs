/*
 * Declares the structures that describe a whole storage array and everything in it. StorageArray
 * holds the array's identity, its capability and premium-feature lists, its feature bundle and the
 * limits in FeatureParams. ObjectBundle gathers one StorageArray with one array for each of
 * several object kinds, plus six sub-bundles that group components, derived volumes, volumes with
 * missing drives, host mappings, flash caches and consistency groups. Each class is plain state: a
 * field for each value, with a getter and setter for each field, and no further logic. Every array
 * field starts zero-length, every string starts empty and every object field starts as a new
 * instance, so walking a freshly built bundle meets no nulls until a setter stores one.
 */
using System.Runtime.Serialization;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // The array as a whole, its features, and the object bundle that describes all of it.

    /// <summary>
    /// The array as a whole: its identity, features and settings.
    /// </summary>
    public class StorageArray : XDRStruct
    {
        /// <summary>
        /// The array's identifier. SYMbolAuthGenerator takes an SAIdentifier and writes its world
        /// wide name into every credential it builds.
        /// </summary>
        private SAIdentifier safeId = new SAIdentifier();

        private SAData saData = new SAData();
        private AccessVolume accessVolume = new AccessVolume();
        /// <summary>
        /// One element for each channel port location; a new instance has none.
        /// </summary>
        private ChannelPort[] channelPortLocations = new ChannelPort[0];
        private DriveChannel[] driveChannels = new DriveChannel[0];
        /// <summary>
        /// Three views of features: capabilities lists bare Capability codes, premiumFeatures pairs
        /// a code with enabled and compliant flags, and featureState adds limits, timing and
        /// licensing. The same Capability can appear in all three arrays.
        /// </summary>
        private Capability[] capabilities = new Capability[0];
        private PremiumFeature[] premiumFeatures = new PremiumFeature[0];
        private FeatureState[] featureState = new FeatureState[0];
        /// <summary>
        /// The feature bundle and the feature-driven limits, each starting as an empty instance of
        /// its class.
        /// </summary>
        private FeatureBundle featureBundle = new FeatureBundle();
        private FeatureParams featureParameters = new FeatureParams();
        private HostSpecificValues[] hostSpecificVals = new HostSpecificValues[0];
        private int defaultHostPortTypeIndex;
        /// <summary>
        /// A plain count; compare it with FeatureParams.maxPartitionCount, which this class does
        /// not consult.
        /// </summary>
        private int definedPartitionCount;
        /// <summary>
        /// Fibre channel mirroring state as an FcRVMState code, next to a separate
        /// remoteMirroringActive flag. The two are stored independently.
        /// </summary>
        private FcRVMState fcRVMState = new FcRVMState();
        private bool remoteMirroringActive;

        /// <summary>
        /// Leaves every field at its initializer.
        /// </summary>
        public StorageArray()
        {
        }

        /// <summary>
        /// Copy constructor that delegates to XDRStruct(other); how the fields are copied is
        /// decided there rather than in this class.
        /// </summary>
        public StorageArray(StorageArray other) : base(other)
        {
        }

        /// <summary>
        /// Declared after the constructors but still initialized for every instance: C# runs field
        /// initializers before the base constructor call and any constructor body, so this field is
        /// never null in a new object.
        /// </summary>
        private DplCoreDumpData dplCoreDumpData = new DplCoreDumpData();

        public virtual DplCoreDumpData getDplCoreDumpData() { return dplCoreDumpData; }
        public virtual void setDplCoreDumpData(DplCoreDumpData value) { dplCoreDumpData = value; }

        public virtual SAData getSaData() { return saData; }
        public virtual void setSaData(SAData value) { saData = value; }
        public virtual AccessVolume getAccessVolume() { return accessVolume; }
        public virtual void setAccessVolume(AccessVolume value) { accessVolume = value; }
        public virtual ChannelPort[] getChannelPortLocations() { return channelPortLocations; }
        public virtual void setChannelPortLocations(ChannelPort[] value) { channelPortLocations = value; }
        public virtual DriveChannel[] getDriveChannels() { return driveChannels; }
        public virtual void setDriveChannels(DriveChannel[] value) { driveChannels = value; }
        public virtual Capability[] getCapabilities() { return capabilities; }
        public virtual void setCapabilities(Capability[] value) { capabilities = value; }
        public virtual PremiumFeature[] getPremiumFeatures() { return premiumFeatures; }
        public virtual void setPremiumFeatures(PremiumFeature[] value) { premiumFeatures = value; }
        public virtual FeatureState[] getFeatureState() { return featureState; }
        public virtual void setFeatureState(FeatureState[] value) { featureState = value; }
        public virtual FeatureBundle getFeatureBundle() { return featureBundle; }
        public virtual void setFeatureBundle(FeatureBundle value) { featureBundle = value; }
        public virtual FeatureParams getFeatureParameters() { return featureParameters; }
        public virtual void setFeatureParameters(FeatureParams value) { featureParameters = value; }
        public virtual HostSpecificValues[] getHostSpecificVals() { return hostSpecificVals; }
        public virtual void setHostSpecificVals(HostSpecificValues[] value) { hostSpecificVals = value; }
        public virtual int getDefaultHostPortTypeIndex() { return defaultHostPortTypeIndex; }
        public virtual void setDefaultHostPortTypeIndex(int value) { defaultHostPortTypeIndex = value; }
        public virtual int getDefinedPartitionCount() { return definedPartitionCount; }
        public virtual void setDefinedPartitionCount(int value) { definedPartitionCount = value; }
        public virtual FcRVMState getFcRVMState() { return fcRVMState; }
        public virtual void setFcRVMState(FcRVMState value) { fcRVMState = value; }
        public virtual bool getRemoteMirroringActive() { return remoteMirroringActive; }
        public virtual void setRemoteMirroringActive(bool value) { remoteMirroringActive = value; }

        public virtual SAIdentifier getSafeId() { return safeId; }
        public virtual void setSafeId(SAIdentifier value) { safeId = value; }
    }

    /// <summary>
    /// A capability the array has.
    /// </summary>
    public class Capability : XDREnum
    {

        /// <summary>
        /// The parameterless constructor leaves the code at XDREnum's default.
        /// </summary>
        public Capability()
        {
        }

        /// <summary>
        /// Passes the code to XDREnum; Capability declares no named codes itself.
        /// </summary>
        public Capability(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A capability of the array's product model.
    /// </summary>
    public class ProductCapability : XDREnum
    {

        /// <summary>
        /// Same shape as Capability but a distinct type, so the compiler keeps a ProductCapability
        /// from being stored where a Capability is expected.
        /// </summary>
        public ProductCapability()
        {
        }

        public ProductCapability(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A premium feature of the array and its state.
    /// </summary>
    public class PremiumFeature : XDRStruct
    {
        /// <summary>
        /// The feature's code plus two flags; FeatureState stores the same three values and adds
        /// limits and licensing.
        /// </summary>
        private Capability capability = new Capability();
        private bool isEnabled;
        private bool isCompliant;

        public PremiumFeature()
        {
        }

        public virtual Capability getCapability() { return capability; }
        public virtual void setCapability(Capability value) { capability = value; }
        public virtual bool getIsEnabled() { return isEnabled; }
        public virtual void setIsEnabled(bool value) { isEnabled = value; }
        public virtual bool getIsCompliant() { return isCompliant; }
        public virtual void setIsCompliant(bool value) { isCompliant = value; }
    }

    /// <summary>
    /// The set of features the array's feature pack enables.
    /// </summary>
    public class FeatureBundle : XDRStruct
    {
        /// <summary>
        /// Bundle name; an empty string rather than null on a new instance.
        /// </summary>
        private string name = "";
        /// <summary>
        /// Features in the bundle, each with its own list of attributes.
        /// </summary>
        private BundledFeature[] bundledFeatures = new BundledFeature[0];

        public FeatureBundle()
        {
        }

        public virtual string getName() { return name; }
        public virtual void setName(string value) { name = value; }
        public virtual BundledFeature[] getBundledFeatures() { return bundledFeatures; }
        public virtual void setBundledFeatures(BundledFeature[] value) { bundledFeatures = value; }
    }

    /// <summary>
    /// A feature of the feature pack, with its attributes.
    /// </summary>
    public class BundledFeature : XDRStruct
    {
        /// <summary>
        /// Identifies the feature by FeatureId, a separate code type from the Capability that
        /// PremiumFeature uses.
        /// </summary>
        private FeatureId featureId = new FeatureId();
        private FeatureAttribute[] featureAttribute = new FeatureAttribute[0];

        public BundledFeature()
        {
        }

        public virtual FeatureId getFeatureId() { return featureId; }
        public virtual void setFeatureId(FeatureId value) { featureId = value; }
        public virtual FeatureAttribute[] getFeatureAttribute() { return featureAttribute; }
        public virtual void setFeatureAttribute(FeatureAttribute[] value) { featureAttribute = value; }
    }

    /// <summary>
    /// A premium feature.
    /// </summary>
    public class FeatureId : XDREnum
    {

        public FeatureId()
        {
        }

        public FeatureId(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// An attribute of a bundled feature: which one, and its value.
    /// </summary>
    public class FeatureAttribute : XDRStruct
    {
        /// <summary>
        /// Says which attribute the remaining fields describe; FeatureAttrId names no codes of its
        /// own.
        /// </summary>
        private FeatureAttrId featureAttrId = new FeatureAttrId();
        /// <summary>
        /// Shipped and key values of the same setting, each as an enabled flag and an int limit.
        /// Both pairs are stored side by side, and neither overrides the other in this class.
        /// </summary>
        private bool shippedEnabled;
        private int shippedLimit;
        private bool keyEnabled;
        private int keyLimit;
        private int evaluationDuration;
        /// <summary>
        /// Allowed values as VarLenString objects rather than bare strings, so each element is a
        /// structure of its own.
        /// </summary>
        private VarLenString[] supportedValues = new VarLenString[0];

        public FeatureAttribute()
        {
        }

        public virtual FeatureAttrId getFeatureAttrId() { return featureAttrId; }
        public virtual void setFeatureAttrId(FeatureAttrId value) { featureAttrId = value; }
        public virtual bool getShippedEnabled() { return shippedEnabled; }
        public virtual void setShippedEnabled(bool value) { shippedEnabled = value; }
        public virtual int getShippedLimit() { return shippedLimit; }
        public virtual void setShippedLimit(int value) { shippedLimit = value; }
        public virtual bool getKeyEnabled() { return keyEnabled; }
        public virtual void setKeyEnabled(bool value) { keyEnabled = value; }
        public virtual int getKeyLimit() { return keyLimit; }
        public virtual void setKeyLimit(int value) { keyLimit = value; }
        public virtual int getEvaluationDuration() { return evaluationDuration; }
        public virtual void setEvaluationDuration(int value) { evaluationDuration = value; }
        public virtual VarLenString[] getSupportedValues() { return supportedValues; }
        public virtual void setSupportedValues(VarLenString[] value) { supportedValues = value; }
    }

    /// <summary>
    /// Which attribute of a bundled feature a FeatureAttribute holds.
    /// </summary>
    public class FeatureAttrId : XDREnum
    {

        public FeatureAttrId()
        {
        }

        /// <summary>
        /// Passes the code to XDREnum unchanged.
        /// </summary>
        public FeatureAttrId(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A string of any length.
    /// </summary>
    public class VarLenString : XDRStruct
    {
        /// <summary>
        /// Starts as the empty string, so getValue returns no null on a new instance.
        /// </summary>
        private string value = "";

        public VarLenString()
        {
        }

        public virtual string getValue() { return value; }
        public virtual void setValue(string value) { this.value = value; }
    }

    /// <summary>
    /// The state of a premium feature on the array.
    /// </summary>
    public class FeatureState : XDRStruct
    {
        /// <summary>
        /// Protected deserialization constructor that hands the SerializationInfo to XDRStruct; it
        /// is the only constructor of this kind in this file. Field initializers run before it, so
        /// any field the base leaves untouched keeps its empty default.
        /// </summary>
        protected FeatureState(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Three separate identifiers for the same feature: a FeatureRef, a FeatureId and a
        /// Capability, each of its own type.
        /// </summary>
        private FeatureRef featureRef = new FeatureRef();
        private FeatureId featureId = new FeatureId();
        private Capability capability = new Capability();
        private bool isEnabled;
        private bool isCompliant;
        /// <summary>
        /// Stored flag, separate from isCompliant; neither is computed from limit in this class.
        /// </summary>
        private bool isWithinLimits;
        /// <summary>
        /// Stored values only. No expiry or remaining time is derived from enabledTime and duration
        /// here.
        /// </summary>
        private long enabledTime;
        private int duration;
        private int limit;
        /// <summary>
        /// A flag independent of isEnabled; setting one leaves the other unchanged.
        /// </summary>
        private bool permanentLicenseApplied;

        public FeatureState()
        {
        }

        /// <summary>
        /// Copy constructor that delegates to XDRStruct(other), as StorageArray's does.
        /// </summary>
        public FeatureState(FeatureState other) : base(other)
        {
        }

        public virtual FeatureRef getFeatureRef() { return featureRef; }
        public virtual void setFeatureRef(FeatureRef value) { featureRef = value; }
        public virtual FeatureId getFeatureId() { return featureId; }
        public virtual void setFeatureId(FeatureId value) { featureId = value; }
        public virtual Capability getCapability() { return capability; }
        public virtual void setCapability(Capability value) { capability = value; }
        public virtual bool getIsEnabled() { return isEnabled; }
        public virtual void setIsEnabled(bool value) { isEnabled = value; }
        public virtual bool getIsCompliant() { return isCompliant; }
        public virtual void setIsCompliant(bool value) { isCompliant = value; }
        public virtual bool getIsWithinLimits() { return isWithinLimits; }
        public virtual void setIsWithinLimits(bool value) { isWithinLimits = value; }
        public virtual long getEnabledTime() { return enabledTime; }
        public virtual void setEnabledTime(long value) { enabledTime = value; }
        public virtual int getDuration() { return duration; }
        public virtual void setDuration(int value) { duration = value; }
        public virtual int getLimit() { return limit; }
        public virtual void setLimit(int value) { limit = value; }
        public virtual bool getPermanentLicenseApplied() { return permanentLicenseApplied; }
        public virtual void setPermanentLicenseApplied(bool value) { permanentLicenseApplied = value; }
    }

    /// <summary>
    /// The limits the array's features set.
    /// </summary>
    public class FeatureParams : XDRStruct
    {
        /// <summary>
        /// The controller redundancy mode, kept with the numeric limits; its accessors come after
        /// theirs.
        /// </summary>
        private ControllerRedundancyMode redundancyMode = new ControllerRedundancyMode();

        /// <summary>
        /// Upper bounds held as signed ints, so each limit can reach 2,147,483,647 at most.
        /// </summary>
        private int maxVolumes;
        private int maxDriveSlots;
        private int maxExpansionDriveTrays;
        private int maxPartitionCount;
        private int maxSnapshots;
        private int maxSnapshotsPerBase;
        /// <summary>
        /// maxMirrors and currentMaxMirrors are two separate fields, and neither is checked against
        /// the other here.
        /// </summary>
        private int maxMirrors;
        private int currentMaxMirrors;
        private int maxVolCopys;
        /// <summary>
        /// The only long among the limits, so a flash cache size above 2,147,483,647 still fits.
        /// </summary>
        private long maxFlashCacheSize;
        /// <summary>
        /// A flag rather than a limit, stored among the parameters.
        /// </summary>
        private bool smartBatteryTechnology;

        public FeatureParams()
        {
        }

        public virtual int getMaxVolumes() { return maxVolumes; }
        public virtual void setMaxVolumes(int value) { maxVolumes = value; }
        public virtual int getMaxDriveSlots() { return maxDriveSlots; }
        public virtual void setMaxDriveSlots(int value) { maxDriveSlots = value; }
        public virtual int getMaxExpansionDriveTrays() { return maxExpansionDriveTrays; }
        public virtual void setMaxExpansionDriveTrays(int value) { maxExpansionDriveTrays = value; }
        public virtual int getMaxPartitionCount() { return maxPartitionCount; }
        public virtual void setMaxPartitionCount(int value) { maxPartitionCount = value; }
        public virtual int getMaxSnapshots() { return maxSnapshots; }
        public virtual void setMaxSnapshots(int value) { maxSnapshots = value; }
        public virtual int getMaxSnapshotsPerBase() { return maxSnapshotsPerBase; }
        public virtual void setMaxSnapshotsPerBase(int value) { maxSnapshotsPerBase = value; }
        public virtual int getMaxMirrors() { return maxMirrors; }
        public virtual void setMaxMirrors(int value) { maxMirrors = value; }
        public virtual int getCurrentMaxMirrors() { return currentMaxMirrors; }
        public virtual void setCurrentMaxMirrors(int value) { currentMaxMirrors = value; }
        public virtual int getMaxVolCopys() { return maxVolCopys; }
        public virtual void setMaxVolCopys(int value) { maxVolCopys = value; }
        public virtual long getMaxFlashCacheSize() { return maxFlashCacheSize; }
        public virtual void setMaxFlashCacheSize(long value) { maxFlashCacheSize = value; }
        public virtual bool getSmartBatteryTechnology() { return smartBatteryTechnology; }
        public virtual void setSmartBatteryTechnology(bool value) { smartBatteryTechnology = value; }

        public virtual ControllerRedundancyMode getRedundancyMode() { return redundancyMode; }
        public virtual void setRedundancyMode(ControllerRedundancyMode value) { redundancyMode = value; }
    }

    /// <summary>
    /// The state of remote mirroring over fibre channel.
    /// </summary>
    public class FcRVMState : XDREnum
    {

        public FcRVMState()
        {
        }

        /// <summary>
        /// Passes the code to XDREnum; FcRVMState names no codes of its own.
        /// </summary>
        public FcRVMState(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Everything the array is made of, as getObjectGraph returns it.
    /// </summary>
    public class ObjectBundle : XDRStruct
    {
        /// <summary>
        /// Lock key ids; declared before the other fields, with their accessors at the end of the
        /// class.
        /// </summary>
        private LockKeyID[] lockKeyIDs = new LockKeyID[0];

        /// <summary>
        /// Configuration generation as a long. SYMbolAuthGenerator.setConfigGeneration takes a long
        /// of the same name and places it in each AUTH_SYMBOL credential it builds.
        /// </summary>
        private long configGeneration;
        /// <summary>
        /// The single StorageArray in the bundle; the other top-level kinds are held as arrays.
        /// </summary>
        private StorageArray sa = new StorageArray();
        /// <summary>
        /// Flat arrays, one per object kind; a new bundle holds zero elements of each.
        /// </summary>
        private Controller[] controller = new Controller[0];
        private Drive[] drive = new Drive[0];
        private Tray[] tray = new Tray[0];
        private Volume[] volume = new Volume[0];
        private VolumeGroup[] volumeGroup = new VolumeGroup[0];
        private FreeExtent[] freeExtent = new FreeExtent[0];
        private RemoteArray[] remoteArray = new RemoteArray[0];
        private ScheduleInstance[] schedule = new ScheduleInstance[0];
        private DVEVolume[] dveVol = new DVEVolume[0];
        /// <summary>
        /// Six sub-bundles group further kinds. Each starts as an empty instance, so e.g.
        /// getFlashCacheBundle().getFlashCache().Length is 0 rather than a null dereference.
        /// </summary>
        private ComponentBundle componentBundle = new ComponentBundle();
        private HLVolumeBundle highLevelVolBundle = new HLVolumeBundle();
        private GhostVolBundle ghostVolBundle = new GhostVolBundle();
        private StoragePoolBundle storagePoolBundle = new StoragePoolBundle();
        private FlashCacheBundle flashCacheBundle = new FlashCacheBundle();
        private ConsistencyGroupBundle consistencyGroupBundle = new ConsistencyGroupBundle();

        public ObjectBundle()
        {
        }

        public virtual long getConfigGeneration() { return configGeneration; }
        public virtual void setConfigGeneration(long value) { configGeneration = value; }
        public virtual StorageArray getSa() { return sa; }
        public virtual void setSa(StorageArray value) { sa = value; }
        public virtual Controller[] getController() { return controller; }
        public virtual void setController(Controller[] value) { controller = value; }
        public virtual Drive[] getDrive() { return drive; }
        public virtual void setDrive(Drive[] value) { drive = value; }
        public virtual Tray[] getTray() { return tray; }
        public virtual void setTray(Tray[] value) { tray = value; }
        public virtual Volume[] getVolume() { return volume; }
        public virtual void setVolume(Volume[] value) { volume = value; }
        public virtual VolumeGroup[] getVolumeGroup() { return volumeGroup; }
        public virtual void setVolumeGroup(VolumeGroup[] value) { volumeGroup = value; }
        public virtual FreeExtent[] getFreeExtent() { return freeExtent; }
        public virtual void setFreeExtent(FreeExtent[] value) { freeExtent = value; }
        public virtual RemoteArray[] getRemoteArray() { return remoteArray; }
        public virtual void setRemoteArray(RemoteArray[] value) { remoteArray = value; }
        public virtual ScheduleInstance[] getSchedule() { return schedule; }
        public virtual void setSchedule(ScheduleInstance[] value) { schedule = value; }
        public virtual DVEVolume[] getDveVol() { return dveVol; }
        public virtual void setDveVol(DVEVolume[] value) { dveVol = value; }
        public virtual ComponentBundle getComponentBundle() { return componentBundle; }
        public virtual void setComponentBundle(ComponentBundle value) { componentBundle = value; }
        public virtual HLVolumeBundle getHighLevelVolBundle() { return highLevelVolBundle; }
        public virtual void setHighLevelVolBundle(HLVolumeBundle value) { highLevelVolBundle = value; }
        public virtual GhostVolBundle getGhostVolBundle() { return ghostVolBundle; }
        public virtual void setGhostVolBundle(GhostVolBundle value) { ghostVolBundle = value; }
        public virtual StoragePoolBundle getStoragePoolBundle() { return storagePoolBundle; }
        public virtual void setStoragePoolBundle(StoragePoolBundle value) { storagePoolBundle = value; }
        public virtual FlashCacheBundle getFlashCacheBundle() { return flashCacheBundle; }
        public virtual void setFlashCacheBundle(FlashCacheBundle value) { flashCacheBundle = value; }
        public virtual ConsistencyGroupBundle getConsistencyGroupBundle() { return consistencyGroupBundle; }
        public virtual void setConsistencyGroupBundle(ConsistencyGroupBundle value) { consistencyGroupBundle = value; }

        public virtual LockKeyID[] getLockKeyIDs() { return lockKeyIDs; }
        public virtual void setLockKeyIDs(LockKeyID[] value) { lockKeyIDs = value; }
    }

    /// <summary>
    /// The components in the trays and controllers.
    /// </summary>
    public class ComponentBundle : XDRStruct
    {
        /// <summary>
        /// Eighteen component arrays, one per kind, each zero-length on a new instance.
        /// </summary>
        private Fan[] fan = new Fan[0];
        private PowerSupply[] powerSupply = new PowerSupply[0];
        private Battery[] battery = new Battery[0];
        private ThermalSensor[] thermalSensor = new ThermalSensor[0];
        private Esm[] esm = new Esm[0];
        private Alarm[] alarm = new Alarm[0];
        private Ups[] ups = new Ups[0];
        private Minihub[] minihub = new Minihub[0];
        private Gbic[] gbic = new Gbic[0];
        private Sfp[] sfp = new Sfp[0];
        private HostBoard[] hostBoard = new HostBoard[0];
        private InterconnectCRU[] interconnectCRU = new InterconnectCRU[0];
        private SupportCRU[] supportCRU = new SupportCRU[0];
        private SasExpander[] sasExpander = new SasExpander[0];
        private CacheBackupDevice[] cacheBackupDevice = new CacheBackupDevice[0];
        private ProcessorMemoryDimm[] processorMemoryDimm = new ProcessorMemoryDimm[0];
        private CacheMemoryDimm[] cacheMemoryDimm = new CacheMemoryDimm[0];
        private Drawer[] drawer = new Drawer[0];

        public ComponentBundle()
        {
        }

        public virtual Fan[] getFan() { return fan; }
        public virtual void setFan(Fan[] value) { fan = value; }
        public virtual PowerSupply[] getPowerSupply() { return powerSupply; }
        public virtual void setPowerSupply(PowerSupply[] value) { powerSupply = value; }
        public virtual Battery[] getBattery() { return battery; }
        public virtual void setBattery(Battery[] value) { battery = value; }
        public virtual ThermalSensor[] getThermalSensor() { return thermalSensor; }
        public virtual void setThermalSensor(ThermalSensor[] value) { thermalSensor = value; }
        public virtual Esm[] getEsm() { return esm; }
        public virtual void setEsm(Esm[] value) { esm = value; }
        public virtual Alarm[] getAlarm() { return alarm; }
        public virtual void setAlarm(Alarm[] value) { alarm = value; }
        public virtual Ups[] getUps() { return ups; }
        public virtual void setUps(Ups[] value) { ups = value; }
        public virtual Minihub[] getMinihub() { return minihub; }
        public virtual void setMinihub(Minihub[] value) { minihub = value; }
        public virtual Gbic[] getGbic() { return gbic; }
        public virtual void setGbic(Gbic[] value) { gbic = value; }
        public virtual Sfp[] getSfp() { return sfp; }
        public virtual void setSfp(Sfp[] value) { sfp = value; }
        public virtual HostBoard[] getHostBoard() { return hostBoard; }
        public virtual void setHostBoard(HostBoard[] value) { hostBoard = value; }
        public virtual InterconnectCRU[] getInterconnectCRU() { return interconnectCRU; }
        public virtual void setInterconnectCRU(InterconnectCRU[] value) { interconnectCRU = value; }
        public virtual SupportCRU[] getSupportCRU() { return supportCRU; }
        public virtual void setSupportCRU(SupportCRU[] value) { supportCRU = value; }
        public virtual SasExpander[] getSasExpander() { return sasExpander; }
        public virtual void setSasExpander(SasExpander[] value) { sasExpander = value; }
        public virtual CacheBackupDevice[] getCacheBackupDevice() { return cacheBackupDevice; }
        public virtual void setCacheBackupDevice(CacheBackupDevice[] value) { cacheBackupDevice = value; }
        public virtual ProcessorMemoryDimm[] getProcessorMemoryDimm() { return processorMemoryDimm; }
        public virtual void setProcessorMemoryDimm(ProcessorMemoryDimm[] value) { processorMemoryDimm = value; }
        public virtual CacheMemoryDimm[] getCacheMemoryDimm() { return cacheMemoryDimm; }
        public virtual void setCacheMemoryDimm(CacheMemoryDimm[] value) { cacheMemoryDimm = value; }
        public virtual Drawer[] getDrawer() { return drawer; }
        public virtual void setDrawer(Drawer[] value) { drawer = value; }
    }

    /// <summary>
    /// The volumes built on other volumes: snapshots, mirrors, copies, point-in-time images and thin volumes.
    /// </summary>
    public class HLVolumeBundle : XDRStruct
    {
        /// <summary>
        /// Sixteen arrays of derived volumes, one per kind, each zero-length on a new instance.
        /// </summary>
        private SnapshotVolume[] snapshotVol = new SnapshotVolume[0];
        private MetadataVolume[] metadataVol = new MetadataVolume[0];
        /// <summary>
        /// The field and its accessors are named mirrorVol, but they hold MirrorProxyVolume
        /// elements.
        /// </summary>
        private MirrorProxyVolume[] mirrorVol = new MirrorProxyVolume[0];
        private RemoteVolume[] remoteVol = new RemoteVolume[0];
        private VolumeCopy[] volumeCopy = new VolumeCopy[0];
        /// <summary>
        /// PIT groups, the PITs and views within them, and the consistency groups with their views,
        /// as five separate arrays.
        /// </summary>
        private PITGroup[] pitGroup = new PITGroup[0];
        private PIT[] pit = new PIT[0];
        private PITView[] pitView = new PITView[0];
        private PITConsistencyGroup[] pitConsistencyGroup = new PITConsistencyGroup[0];
        private PITConsistencyGroupView[] pitConsistencyGroupView = new PITConsistencyGroupView[0];
        private ConcatVolume[] concatVolume = new ConcatVolume[0];
        /// <summary>
        /// Members of concatenated volumes are listed apart from the ConcatVolume entries
        /// themselves.
        /// </summary>
        private ConcatVolumeMember[] concatVolMember = new ConcatVolumeMember[0];
        private ThinVolume[] thinVolume = new ThinVolume[0];
        /// <summary>
        /// Async mirror groups, their members and their incomplete members, as three separate
        /// arrays.
        /// </summary>
        private AsyncMirrorGroup[] asyncMirrorGroup = new AsyncMirrorGroup[0];
        private AsyncMirrorGroupMember[] asyncMirrorGroupMember = new AsyncMirrorGroupMember[0];
        private AsyncMirrorGroupIncompleteMember[] asyncMirrorGroupIncompleteMember = new AsyncMirrorGroupIncompleteMember[0];

        public HLVolumeBundle()
        {
        }

        public virtual SnapshotVolume[] getSnapshotVol() { return snapshotVol; }
        public virtual void setSnapshotVol(SnapshotVolume[] value) { snapshotVol = value; }
        public virtual MetadataVolume[] getMetadataVol() { return metadataVol; }
        public virtual void setMetadataVol(MetadataVolume[] value) { metadataVol = value; }
        public virtual MirrorProxyVolume[] getMirrorVol() { return mirrorVol; }
        public virtual void setMirrorVol(MirrorProxyVolume[] value) { mirrorVol = value; }
        public virtual RemoteVolume[] getRemoteVol() { return remoteVol; }
        public virtual void setRemoteVol(RemoteVolume[] value) { remoteVol = value; }
        public virtual VolumeCopy[] getVolumeCopy() { return volumeCopy; }
        public virtual void setVolumeCopy(VolumeCopy[] value) { volumeCopy = value; }
        public virtual PITGroup[] getPitGroup() { return pitGroup; }
        public virtual void setPitGroup(PITGroup[] value) { pitGroup = value; }
        public virtual PIT[] getPit() { return pit; }
        public virtual void setPit(PIT[] value) { pit = value; }
        public virtual PITView[] getPitView() { return pitView; }
        public virtual void setPitView(PITView[] value) { pitView = value; }
        public virtual PITConsistencyGroup[] getPitConsistencyGroup() { return pitConsistencyGroup; }
        public virtual void setPitConsistencyGroup(PITConsistencyGroup[] value) { pitConsistencyGroup = value; }
        public virtual PITConsistencyGroupView[] getPitConsistencyGroupView() { return pitConsistencyGroupView; }
        public virtual void setPitConsistencyGroupView(PITConsistencyGroupView[] value) { pitConsistencyGroupView = value; }
        public virtual ConcatVolume[] getConcatVolume() { return concatVolume; }
        public virtual void setConcatVolume(ConcatVolume[] value) { concatVolume = value; }
        public virtual ConcatVolumeMember[] getConcatVolMember() { return concatVolMember; }
        public virtual void setConcatVolMember(ConcatVolumeMember[] value) { concatVolMember = value; }
        public virtual ThinVolume[] getThinVolume() { return thinVolume; }
        public virtual void setThinVolume(ThinVolume[] value) { thinVolume = value; }
        public virtual AsyncMirrorGroup[] getAsyncMirrorGroup() { return asyncMirrorGroup; }
        public virtual void setAsyncMirrorGroup(AsyncMirrorGroup[] value) { asyncMirrorGroup = value; }
        public virtual AsyncMirrorGroupMember[] getAsyncMirrorGroupMember() { return asyncMirrorGroupMember; }
        public virtual void setAsyncMirrorGroupMember(AsyncMirrorGroupMember[] value) { asyncMirrorGroupMember = value; }
        public virtual AsyncMirrorGroupIncompleteMember[] getAsyncMirrorGroupIncompleteMember() { return asyncMirrorGroupIncompleteMember; }
        public virtual void setAsyncMirrorGroupIncompleteMember(AsyncMirrorGroupIncompleteMember[] value) { asyncMirrorGroupIncompleteMember = value; }
    }

    /// <summary>
    /// Volumes whose drives are missing.
    /// </summary>
    public class GhostVolBundle : XDRStruct
    {
        /// <summary>
        /// The single array this bundle holds; zero-length on a new instance.
        /// </summary>
        private GhostVolume[] ghostVol = new GhostVolume[0];

        public GhostVolBundle()
        {
        }

        public virtual GhostVolume[] getGhostVol() { return ghostVol; }
        public virtual void setGhostVol(GhostVolume[] value) { ghostVol = value; }
    }

    /// <summary>
    /// Hosts, their ports and mappings.
    /// </summary>
    public class StoragePoolBundle : XDRStruct
    {
        /// <summary>
        /// Seven arrays covering clusters, hosts, host ports, targets, initiators, remote targets
        /// and LUN mappings, each zero-length on a new instance.
        /// </summary>
        private Cluster[] cluster = new Cluster[0];
        private Host[] host = new Host[0];
        private HostPort[] hostPort = new HostPort[0];
        private Target[] target = new Target[0];
        private Initiator[] initiator = new Initiator[0];
        private RemoteTarget[] remoteTarget = new RemoteTarget[0];
        private LUNMapping[] lunMapping = new LUNMapping[0];

        public StoragePoolBundle()
        {
        }

        public virtual Cluster[] getCluster() { return cluster; }
        public virtual void setCluster(Cluster[] value) { cluster = value; }
        public virtual Host[] getHost() { return host; }
        public virtual void setHost(Host[] value) { host = value; }
        public virtual HostPort[] getHostPort() { return hostPort; }
        public virtual void setHostPort(HostPort[] value) { hostPort = value; }
        public virtual Target[] getTarget() { return target; }
        public virtual void setTarget(Target[] value) { target = value; }
        public virtual Initiator[] getInitiator() { return initiator; }
        public virtual void setInitiator(Initiator[] value) { initiator = value; }
        public virtual RemoteTarget[] getRemoteTarget() { return remoteTarget; }
        public virtual void setRemoteTarget(RemoteTarget[] value) { remoteTarget = value; }
        public virtual LUNMapping[] getLunMapping() { return lunMapping; }
        public virtual void setLunMapping(LUNMapping[] value) { lunMapping = value; }
    }

    /// <summary>
    /// The flash caches and the volumes they cache.
    /// </summary>
    public class FlashCacheBundle : XDRStruct
    {
        /// <summary>
        /// Flash caches and their maps as two separate arrays.
        /// </summary>
        private FlashCache[] flashCache = new FlashCache[0];
        private FlashCacheMap[] flashCacheMap = new FlashCacheMap[0];

        public FlashCacheBundle()
        {
        }

        public virtual FlashCache[] getFlashCache() { return flashCache; }
        public virtual void setFlashCache(FlashCache[] value) { flashCache = value; }
        public virtual FlashCacheMap[] getFlashCacheMap() { return flashCacheMap; }
        public virtual void setFlashCacheMap(FlashCacheMap[] value) { flashCacheMap = value; }
    }

    /// <summary>
    /// The mirror consistency groups.
    /// </summary>
    public class ConsistencyGroupBundle : XDRStruct
    {
        /// <summary>
        /// The single array this bundle holds; zero-length on a new instance.
        /// </summary>
        private ConsistencyGroup[] consistencyGroup = new ConsistencyGroup[0];

        public ConsistencyGroupBundle()
        {
        }

        public virtual ConsistencyGroup[] getConsistencyGroup() { return consistencyGroup; }
        public virtual void setConsistencyGroup(ConsistencyGroup[] value) { consistencyGroup = value; }
    }
}
