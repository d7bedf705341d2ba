/*
 * Wraps one storage array as a graph of typed management objects built from an ObjectBundle, and
 * answers lookups into that graph. The constructor passes the bundle's array data to the base
 * class, then calls buildObjectGraph and swizzleReferences, traces the graph size, sorts the
 * controller array and derives the supported RAID levels. Most get...For methods turn a symbol
 * reference's token into a ManagementObjectReference, resolve it in m_ObjectGraph, and return the
 * result only if it has the expected class, else null. A few accessors return the stored arrays
 * directly, and getEsmForExpanderRef searches the ESM array instead of the graph.
 */
using System;
using java.util;
using devmgr.trace;
using devmgr.versioned.symbol;
using ikvm.runtime;

namespace com.galdalor.apps.scom
{
    [Serializable]
    public partial class StorageArrayInfo : StorageArray
    {
        /// <summary>
        /// Shared store behind every graph lookup in this class; it starts empty and must be filled
        /// during construction before any get...For call can find anything.
        /// </summary>
        private ObjectGraph m_ObjectGraph = new ObjectGraph();
        private bool m_ContainsFreeSpace = false;
        private bool m_ContainsFreeDrives = false;
        /// <summary>
        /// Defaults to true, the opposite of the neighbouring flags, which all start false.
        /// </summary>
        private bool m_BatteryInConfig = true;
        private bool m_MetadataVolumesSorted = false;
        private HashMap m_VolumeReferenceHashMap = new HashMap();
        private HashMap m_VolumeNameHashMap = new HashMap();
        private HashMap m_FeatureViews = new HashMap();

        // Attributes
        private ManagementObjectReference m_Ref = new ManagementObjectReference();
        /// <summary>
        /// Sorted in place by the constructor with Java's Arrays.sort; getControllerInfos hands out
        /// this same array instance, so a caller that reorders or replaces elements changes what
        /// this object holds.
        /// </summary>
        private ControllerInfo[] m_ControllerInfo;
        /// <summary>
        /// Computed once in the constructor; it always holds levels 0, 1 and 5 and, depending on a
        /// feature view, level 6.
        /// </summary>
        private RAIDLevel[] m_SupportedRAIDLevels;
        private ManagementObjectReference[] m_FlashCachRefs;
        private FlashCacheInfo[] m_FlashCacheInfos;
        private ManagementObjectReference[] m_TrayRef;
        private ManagementObjectReference[] m_DriveRef;
        private ManagementObjectReference[] m_FanRef;
        private FanInfo[] m_FanInfos;
        private ManagementObjectReference[] m_AlarmRef;
        private AlarmInfo[] m_AlarmInfos;
        private ManagementObjectReference[] m_BatteryRef;
        private BatteryInfo[] m_BatteryInfos;
        private ManagementObjectReference[] m_PowerSupplyRef;
        private PowerSupplyInfo[] m_PowerSupplyInfos;
        private ManagementObjectReference[] m_ThermalSensorRef;
        private ThermalSensorInfo[] m_ThermalSensorInfos;
        private ManagementObjectReference[] m_EsmRef;
        /// <summary>
        /// Scanned element by element by getEsmForExpanderRef, which reads Length without a null
        /// check, so this array must be set before that method runs.
        /// </summary>
        private EsmInfo[] m_EsmInfos;
        private ManagementObjectReference[] m_UpsRef;
        private UpsInfo[] m_UpsInfos;
        private ManagementObjectReference[] m_AllMinihubRef;
        private MinihubInfo[] m_AllMinihubInfos;
        private ManagementObjectReference[] m_GbicRef;
        private GbicInfo[] m_GbicInfos;
        private ManagementObjectReference[] m_HostBoardRef;
        private HostBoardInfo[] m_HostBoardInfos;
        private ManagementObjectReference[] m_SfpRef;
        private SfpInfo[] m_SfpInfos;
        private ManagementObjectReference[] m_InterconnectCRURef;
        private InterconnectCRUInfo[] m_InterconnectCRUInfos;
        private ManagementObjectReference[] m_SupportCRURef;
        private SupportCRUInfo[] m_SupportCRUInfos;
        private ManagementObjectReference[] m_ControllerRef;
        private ManagementObjectReference[] m_ChannelPortRef;
        private ChannelPortInfo[] m_ChannelPortInfos;
        private ManagementObjectReference[] m_SasExpanderRef;
        private SasExpanderInfo[] m_SasExpanders;
        private ManagementObjectReference m_AccessVolumeRef;
        private ManagementObjectReference[] m_VolumeGroupRef;
        private ManagementObjectReference[] m_FreeExtentRef;
        private ManagementObjectReference[] m_ClusterRef;
        private ManagementObjectReference[] m_HostRef;
        private ManagementObjectReference[] m_HostPortRef;
        private ManagementObjectReference[] m_TargetRefs;
        private ManagementObjectReference[] m_InitiatorRefs;
        private ManagementObjectReference[] m_RemoteTargetRefs;
        private ManagementObjectReference[] m_LunMappingRef;
        private ManagementObjectReference[] m_SnapshotRef;
        private ManagementObjectReference[] m_GhostVolumeRef;
        private ManagementObjectReference[] m_MetadataVolumeRef;
        private ManagementObjectReference[] m_MirrorProxyVolumeRef;
        private ManagementObjectReference[] m_RemoteVolumeRef;
        private ManagementObjectReference[] m_VolumeCopyRef;
        private ManagementObjectReference[] m_PITGroupRefs;
        private ManagementObjectReference[] m_PITRefs;
        private ManagementObjectReference[] m_PITViewRefs;
        private ManagementObjectReference[] m_PITConsistencyGroupRefs;
        private ManagementObjectReference[] m_PITConsistencyGroupViewRefs;
        private ManagementObjectReference[] m_ConcatVolumeRefs;
        private ManagementObjectReference[] m_ConcatVolumeMemberRefs;
        private ManagementObjectReference[] m_MirrorConsistencyGroupRef;
        private ManagementObjectReference[] m_AsyncMirrorGroupRefs;
        private ManagementObjectReference[] m_AsyncMirrorGroupMemberRefs;
        private ManagementObjectReference[] m_AsyncMirrorGroupIncompleteMemberRefs;
        private RemoteArray[] m_RemoteArrays;
        private HostBoard[] m_HostBoards;
        private ManagementObjectReference[] m_IscsiInterfaceRefs;
        private ManagementObjectReference[] m_IbInterfaceRefs;
        private ManagementObjectReference[] m_CacheBackupDeviceRefs;
        private ManagementObjectReference[] m_ProcessorMemoryDimmRefs;
        private ManagementObjectReference[] m_CacheMemoryDimmRefs;
        private ManagementObjectReference[] m_DrawerRefs;
        private ManagementObjectReference[] m_ScheduleInstanceRefs;
        private ScheduleInstanceInfo[] m_ScheduleInstanceInfos;
        private ManagementObjectReference[] m_FlashCacheMapRefs;
        private FlashCacheMapInfo[] m_FlashCacheMapInfos;
        private ConcatVolumeMemberInfo[] m_ConcatVolumeMemberInfos;
        private MinihubInfo[] m_HostSideMinihubInfos;
        private MinihubInfo[] m_DriveSideMinihubInfos;
        private ArrayList m_VirtualDriveList;
        /// <summary>
        /// Candidate set that getDriveInfosInVolGroup passes on to
        /// getRequestedDriveInfosInVolGroup.
        /// </summary>
        private DriveInfo[] m_AllDriveInfo;
        private DriveInfo[] m_DriveInfo;
        private DriveInfo[] m_RemovedDriveInfo;
        private DriveInfo[] m_VirtualDriveInfo;
        private ManagementObjectReference[] m_VolumeRef;
        private VolumeInfo[] m_VolumeInfo;
        private ManagementObjectReference[] m_ThinVolumeRef;
        private ThinVolumeInfo[] m_ThinVolumeInfo;
        private AccessVolumeInfo m_AccessVolumeInfo;
        private VolumeGroupInfo[] m_VolumeGroupInfo;
        private VolumeGroupInfo[] m_LegacyVolumeGroupInfo;
        private VolumeGroupInfo[] m_DiskPool;
        private FreeExtentInfo[] m_FreeExtentInfo;
        private TrayInfo[] m_TrayInfo;
        private ClusterInfo[] m_ClusterInfo;
        private HostInfo[] m_HostInfo;
        private HostPortInfo[] m_HostPortInfo;
        private TargetInfo[] m_TargetInfos;
        private InitiatorInfo[] m_InitiatorInfos;
        private RemoteTargetInfo[] m_RemoteTargetInfos;
        private LunMappingInfo[] m_LunMappingInfo;
        private SnapshotVolumeInfo[] m_SnapshotVolumeInfo;
        private GhostVolumeInfo[] m_GhostVolumeInfo;
        private MetadataVolumeInfo[] m_MetadataVolumeInfo;
        private MirrorProxyVolumeInfo[] m_MirrorProxyVolumeInfo;
        private RemoteVolumeInfo[] m_RemoteVolumeInfo;
        private VolumeCopyInfo[] m_VolumeCopyInfo;
        private PITGroupInfo[] m_PITGroupInfos;
        private PITGroupInfo[] m_OnlyPitGroupInfos;
        private PITGroupInfo[] m_CGMemberVolumes;
        private PITInfo[] m_PITInfos;
        private PITViewInfo[] m_PITViewInfos;
        private PITConsistencyGroupInfo[] m_PITConsistencyGroupInfos;
        private PITConsistencyGroupViewInfo[] m_PITConsistencyGroupViewInfos;
        private ConcatVolumeInfo[] m_ConcatVolumeInfos;
        private AsyncMirrorGroupInfo[] m_AsyncMirrorGroupInfos;
        private AsyncMirrorGroupMemberInfo[] m_AsyncMirrorGroupMemberInfos;
        private AsyncMirrorGroupIncompleteMemberInfo[] m_AsyncMirrorGroupIncompleteMemberInfos;
        private MirrorConsistencyGroupInfo[] m_MirrorConsistencyGroupInfo;
        private IscsiInterfaceInfo[] m_IscsiInterfaceInfos;
        private IbInterfaceInfo[] m_IbInterfaceInfos;
        private CacheBackupDeviceInfo[] m_CacheBackupDeviceInfos;
        private ProcessorMemoryDimmInfo[] m_ProcessorMemoryDimmInfos;
        private CacheMemoryDimmInfo[] m_CacheMemoryDimmInfos;
        private DrawerInfo[] m_DrawerInfos;

        private ControllerInfo m_ObjectGraphFromController;

        private ProductCapability[] m_ProductCapabilities;
        private SystemAttributeDefaults m_SystemAttributeDefaults;

        private const string EMPTY_STRING = "";

        /// <summary>
        /// Returns the array label as text, with the fixed word "Unnamed" in place of an empty
        /// label, so callers always get a non-empty name.
        /// </summary>
        public virtual string getUserAssignedLabel()
        {
            // The label is held as an encoded value object, so it is turned into a string with
            // UnicodeTranslator before any comparison.
            string ret = UnicodeTranslator.getString(getSaData().getStorageArrayLabel().getValue());
            // Uses Java string value equality, so only a label that decodes to exactly zero
            // characters falls back to "Unnamed"; a label of spaces is returned unchanged.
            if (java.lang.String.instancehelper_equals(ret, "")) {
                return "Unnamed";
            }
            return ret;
        }

        /// <summary>
        /// Same lookup pattern as the other typed getters: wrap the controller's token in a
        /// ManagementObjectReference, resolve it in the graph, and return the object only if it is
        /// a ControllerInfo. An unknown token or an object of another class both give null.
        /// </summary>
        public virtual ControllerInfo getControllerInfoFor(ControllerRef controllerRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                controllerRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is ControllerInfo)
            {
                return (ControllerInfo) mgmtObjVer;
            }

            return null;
        }

        public virtual VolumeInterface getVolumeInterfaceFor(AbstractVolRef volumeRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                volumeRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            // The is test is also false for a null result, so an unresolved reference returns null
            // with no separate null check; any class implementing VolumeInterface is accepted.
            if (mgmtObjVer is VolumeInterface)
            {
                return (VolumeInterface) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Construction order matters: the graph has to be built and its references swizzled before
        /// the trace reads the graph size, before the controller array is sorted and before
        /// getFeatureView is consulted.
        /// </summary>
        public StorageArrayInfo(ObjectBundle bundle)
            : base(bundle.getSa())
        {
            buildObjectGraph(bundle);
            // Runs after buildObjectGraph, so it works on the fully built graph.
            swizzleReferences();
            Trace.println(1, new java.lang.StringBuilder().append("StorageArrayInfo Number of objects in graph = ")
                .append(this.m_ObjectGraph.size()).toString());

            // Java's sort needs a non-null array whose elements can be compared with each other;
            // it throws otherwise, which aborts construction.
            java.util.Arrays.sort(this.m_ControllerInfo);

            // When in retrospect this data should be populated in Symbol, but it is too late !!!
            ArrayList raidLevelTemp = new ArrayList();
            // Levels 0, 1 and 5 are added whatever the array reports; the list is fixed here
            // rather than read from the bundle.
            raidLevelTemp.add(new RAIDLevel((sbyte) 0));
            raidLevelTemp.add(new RAIDLevel((sbyte) 1));
            raidLevelTemp.add(new RAIDLevel((sbyte) 5));

            // Level 6 is added only when feature view 18 exists and is enabled. For example, with
            // that view missing or disabled, the result is the three levels 0, 1 and 5; with it
            // enabled, it is four levels ending in 6.
            FeatureView featureView = getFeatureView(18);
            if(featureView != null && featureView.isEnabled())
                raidLevelTemp.add(new RAIDLevel((sbyte) 6));

            // The typed empty array passed to toArray makes the result a RAIDLevel array that is
            // safe to cast, sized to the list, so three or four entries.
            this.m_SupportedRAIDLevels = (RAIDLevel[]) raidLevelTemp.toArray(
                (Object[]) new RAIDLevel[raidLevelTemp.size()]);
        }

        /// <summary>
        /// Typed graph lookup for a volume copy; null when the token is unknown or resolves to
        /// another class.
        /// </summary>
        public virtual VolumeCopyInfo getVolumeCopyInfoFor(VolumeCopyRef volumeCopyRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                volumeCopyRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is VolumeCopyInfo)
            {
                return (VolumeCopyInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Typed graph lookup for a channel port; null on a miss or a class mismatch.
        /// </summary>
        public virtual ChannelPortInfo getChannelPortInfoFor(ChannelPortRef channelPortRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                channelPortRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is ChannelPortInfo)
            {
                return (ChannelPortInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Resolves a SAS expander by its token in the graph and returns null if it is absent or of
        /// another class.
        /// </summary>
        public virtual SasExpanderInfo getSasExpanderFor(ComponentRef expander)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                expander.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is SasExpanderInfo)
            {
                return (SasExpanderInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Finds the ESM that lists the given expander, by a linear search over m_EsmInfos instead
        /// of the graph. The cost grows with the number of ESMs times the expanders listed on each,
        /// and the first match in array order wins. For example, with ESMs A and B where only B
        /// lists the expander, A is skipped and B is returned; if none lists it, the result is
        /// null.
        /// </summary>
        public virtual EsmInfo getEsmForExpanderRef(ComponentRef expander)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(expander.getRefToken());

            for (int index = 0; index < this.m_EsmInfos.Length; index++)
            {
                // Only ESMs whose I/O interface type value is 4 are examined; those are the ones
                // whose SAS attributes are read next.
                if (this.m_EsmInfos[index].getEsmInterfaceAttributes().getIoInterfaceType().getValue() == 4)
                {
                    SasEsmAttributes sasEsmAttributes =
                        this.m_EsmInfos[index].getEsmInterfaceAttributes()
                            .getSasEsmAttributes();

                    // An ESM of that type may still have no SAS attributes; it is skipped rather
                    // than dereferenced.
                    if (sasEsmAttributes != null)
                    {
                        for (int indexSasExpander = 0;
                             indexSasExpander < sasEsmAttributes.getSasExpander().Length;
                             indexSasExpander++)
                        {
                            // The comparison relies on ManagementObjectReference equality against
                            // each expander reference the ESM lists, so the reference built from
                            // the token has to match in value, not by identity.
                            if (newRef.equals(sasEsmAttributes.getSasExpander()[indexSasExpander]))
                            {
                                return this.m_EsmInfos[index];
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Typed graph lookup for a mirror proxy volume; null on a miss or a class mismatch.
        /// </summary>
        public virtual MirrorProxyVolumeInfo getMirrorProxyVolumeInfoFor(
            MirrorProxyRef mirrorProxyVolRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                mirrorProxyVolRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is MirrorProxyVolumeInfo)
            {
                return (MirrorProxyVolumeInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// General form of the typed getters: the caller supplies the expected class at run time.
        /// Here the whole SYMbolRef is wrapped rather than just its token.
        /// </summary>
        public virtual ManagementObjectVersion getObjectInfoFor(SYMbolRef symbolRef,
                                                                java.lang.Class infoClass)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(symbolRef);
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            // Java's Class.isInstance is false for null, so this single test covers both an
            // unresolved reference and a wrong type, and null is returned in either case.
            if (infoClass.isInstance(mgmtObjVer))
            {
                return mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// The tray reference is cast to SYMbolRef to reach its token; the rest follows the usual
        /// resolve, check type, else null pattern.
        /// </summary>
        public virtual TrayInfo getTrayInfoFor(devmgr.versioned.symbol.TrayRef trayRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                ((SYMbolRef) trayRef).getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is TrayInfo)
            {
                return (TrayInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Returns the live sorted array, not a copy.
        /// </summary>
        public virtual ControllerInfo[] getControllerInfos()
        {
            return this.m_ControllerInfo;
        }

        /// <summary>
        /// Typed graph lookup for an ESM by its token, marked Obsolete; getEsmInfos and
        /// getEsmForExpanderRef give other ways to reach ESM data.
        /// </summary>
        [Obsolete]
        public virtual EsmInfo getEsmInfoFor(ComponentRef esmRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                esmRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is EsmInfo)
            {
                return (EsmInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; resolves the token in the graph and returns null unless the result is a
        /// ThermalSensorInfo.
        /// </summary>
        [Obsolete]
        public virtual ThermalSensorInfo getThermalSensorInfoFor(ComponentRef thermalSensorRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                thermalSensorRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is ThermalSensorInfo)
            {
                return (ThermalSensorInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for fans.
        /// </summary>
        [Obsolete]
        public virtual FanInfo getFanInfoFor(ComponentRef fanRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(fanRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is FanInfo)
            {
                return (FanInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for power supplies.
        /// </summary>
        [Obsolete]
        public virtual PowerSupplyInfo getPowerSupplyInfoFor(ComponentRef powerSupplyRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                powerSupplyRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is PowerSupplyInfo)
            {
                return (PowerSupplyInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for GBICs.
        /// </summary>
        [Obsolete]
        public virtual GbicInfo getGbicInfoFor(ComponentRef gbicRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(gbicRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is GbicInfo)
            {
                return (GbicInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for minihubs.
        /// </summary>
        [Obsolete]
        public virtual MinihubInfo getMinihubInfoFor(ComponentRef minihubRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                minihubRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is MinihubInfo)
            {
                return (MinihubInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for host boards.
        /// </summary>
        [Obsolete]
        public virtual HostBoardInfo getHostBoardInfoFor(ComponentRef hostBoardRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                hostBoardRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is HostBoardInfo)
            {
                return (HostBoardInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; same resolve and type check, for SFPs.
        /// </summary>
        [Obsolete]
        public virtual SfpInfo getSfpInfoFor(ComponentRef sfpRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(sfpRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is SfpInfo)
            {
                return (SfpInfo) mgmtObjVer;
            }

            return null;
        }


        /// <summary>
        /// Returns the stored channel port array directly; callers share it with this object.
        /// </summary>
        public virtual ChannelPortInfo[] getChannelPortInfos()
        {
            return this.m_ChannelPortInfos;
        }

        /// <summary>
        /// The volume group reference is cast to SYMbolRef for its token; the result is null unless
        /// a VolumeGroupInfo is found.
        /// </summary>
        public virtual VolumeGroupInfo getVolumeGroupInfoFor(VolumeGroupRef volumeGroupRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                ((SYMbolRef) volumeGroupRef).getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is VolumeGroupInfo)
            {
                return (VolumeGroupInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Narrows the full drive set, m_AllDriveInfo, to those belonging to the given volume group
        /// by delegating to the shared helper.
        /// </summary>
        public virtual DriveInfo[] getDriveInfosInVolGroup(VolumeGroupRef volumeGroupRef)
        {
            return getRequestedDriveInfosInVolGroup(volumeGroupRef, this.m_AllDriveInfo);
        }

        /// <summary>
        /// Typed graph lookup for a drive via the SYMbolRef token; null on a miss or a class
        /// mismatch.
        /// </summary>
        public virtual DriveInfo getDriveInfoFor(DriveRef driveRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                ((SYMbolRef) driveRef).getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is DriveInfo)
            {
                return (DriveInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Returns the stored ESM array itself, the same one getEsmForExpanderRef searches.
        /// </summary>
        public virtual EsmInfo[] getEsmInfos()
        {
            return this.m_EsmInfos;
        }

        /// <summary>
        /// Unlike the typed getters, returns whatever the graph resolves, with no class check, as a
        /// plain object; it can be null or any kind of volume object, so callers must test the type
        /// themselves.
        /// </summary>
        public virtual object getVolumeInfoFor(LegacyVolRef volumeRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                volumeRef.getRefToken());

            return this.m_ObjectGraph.resolveReference(newRef);
        }

        /// <summary>
        /// Chooses the result by the volume type value the object reports instead of by a class
        /// test.
        /// </summary>
        public virtual SnapshotVolumeInfo getSnapshotVolumeInfoFor(SnapshotRef snapshotRef)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                snapshotRef.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            // The resolved object is treated as a VolumeInterface to read its volume type; only
            // type value 1 leads to the SnapshotVolumeInfo cast, and any other value or a miss
            // gives null.
            if (mgmtObjVer != null &&
                ((VolumeInterface) mgmtObjVer).getVolumeType() == 1)
            {
                return (SnapshotVolumeInfo) mgmtObjVer;
            }

            return null;
        }

        /// <summary>
        /// Marked Obsolete; resolves the component token in the graph and returns null unless the
        /// result is a SupportCRUInfo.
        /// </summary>
        [Obsolete]
        public virtual SupportCRUInfo getSupportCRUInfoFor(ComponentRef componentReference)
        {
            ManagementObjectReference newRef = new ManagementObjectReference(
                componentReference.getRefToken());
            ManagementObjectVersion mgmtObjVer = this.m_ObjectGraph.resolveReference(newRef);
            if (mgmtObjVer != null && mgmtObjVer is SupportCRUInfo)
            {
                return (SupportCRUInfo) mgmtObjVer;
            }

            return null;
        }
    }
}
