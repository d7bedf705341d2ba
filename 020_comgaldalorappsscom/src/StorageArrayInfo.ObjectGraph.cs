#define DOT_NET_ONLY

using ikvm.extensions;
using ikvm.io;
using java.io;
using java.lang;
using java.util;
using devmgr.versioned.symbol;
using devmgr.versioned.jrpc;

namespace com.galdalor.apps.scom
{
    /// <summary>
    /// Storage array management object.
    /// </summary>
    /// <remarks>
    /// Title: StorageArrayInfo.java<br>
    /// Description: Storage array object includes references to the full management
    /// state and the health state of this array. It also includes port numbers of
    /// the controllers.<br>
    /// </remarks>
    public partial class StorageArrayInfo
        : StorageArray
    {
        /// <summary>
        /// Builds the object graph of this array from the object bundle.
        /// </summary>
        /// <param name="b">Object bundle containing the object graph.</param>
        private void buildObjectGraph(ObjectBundle b)
        {
            var componentBundle = b.getComponentBundle();
            var fcBundle = b.getFlashCacheBundle();
            {
                var fcArray = (FlashCache[])getDevicesNotNull<FlashCache>(fcBundle.getFlashCache());
                m_FlashCachRefs = new ManagementObjectReference[fcArray.Length];
                m_FlashCacheInfos = new FlashCacheInfo[fcArray.Length];
                populateDevicesArray((XDRType[])fcArray, (ManagementObjectVersion[])m_FlashCacheInfos, m_FlashCachRefs);
            }

            // Complete list of Trays.
            {
                var trayArray = (Tray[])getDevicesNotNull<Tray>(b.getTray());
                m_TrayRef = new ManagementObjectReference[trayArray.Length];
                populateDevicesArray((XDRType[])trayArray, typeof(TrayInfo), m_TrayRef);
            }
            
            {
                var dArray = (Drive[])getDevicesNotNull<Drive>(b.getDrive());
                m_DriveRef = new ManagementObjectReference[dArray.Length];
                for (int i = 0; i < dArray.Length; i++)
                {
                    var temp = new DriveInfo(dArray[i]);
                    m_ObjectGraph.updateManagementObject(temp);
                    m_DriveRef[i] = temp.getReference();

                    // Check to see if Free space is contained in the array.
                    // Drives are dealt with separately because any one drive can
                    // have free space at some arbitrary time.
                    if ((!m_ContainsFreeSpace) && (temp.getAvailable()))
                    {
                        m_ContainsFreeSpace = m_ContainsFreeDrives = true;
                    }
                }
            }
            
            {
                var fanArray = (Fan[])getDevicesNotNull<Fan>(componentBundle.getFan());
                m_FanRef = new ManagementObjectReference[fanArray.Length];
                m_FanInfos = new FanInfo[fanArray.Length];
                populateDevicesArray((XDRType[])fanArray, (ManagementObjectVersion[])m_FanInfos, m_FanRef);
            }
            
            {
                var alarmArray = (Alarm[])getDevicesNotNull<Alarm>(componentBundle.getAlarm());
                m_AlarmRef = new ManagementObjectReference[alarmArray.Length];
                m_AlarmInfos = new AlarmInfo[alarmArray.Length];
                populateDevicesArray((XDRType[])alarmArray, (ManagementObjectVersion[])m_AlarmInfos, m_AlarmRef);
            }

            Battery[] battery = (Battery[])getDevicesNotNull<Battery>(componentBundle.getBattery());
            m_BatteryRef = new ManagementObjectReference[battery.Length];
            m_BatteryInfos = new BatteryInfo[battery.Length];
            populateDevicesArray((XDRType[])battery, (ManagementObjectVersion[])m_BatteryInfos, m_BatteryRef);

            for (int i = 0; i < battery.Length; i++)
            {
                if (m_BatteryInfos[i].getStatus().getValue() == 7 ||
                    m_BatteryInfos[i].getStatus().getValue() == 8)
                {
                    m_BatteryInConfig = false;
                }
            }
            
            {
                PowerSupply[] powSupply = (PowerSupply[])getDevicesNotNull<PowerSupply>(componentBundle.getPowerSupply());
                m_PowerSupplyRef = new ManagementObjectReference[powSupply.Length];
                m_PowerSupplyInfos = new PowerSupplyInfo[powSupply.Length];
                populateDevicesArray((XDRType[])powSupply, (ManagementObjectVersion[])m_PowerSupplyInfos, m_PowerSupplyRef);
            }
            
            {
                ThermalSensor[] sensor = (ThermalSensor[])getDevicesNotNull<ThermalSensor>(componentBundle.getThermalSensor());
                m_ThermalSensorRef = new ManagementObjectReference[sensor.Length];
                m_ThermalSensorInfos = new ThermalSensorInfo[sensor.Length];
                populateDevicesArray((XDRType[])sensor, (ManagementObjectVersion[])m_ThermalSensorInfos, m_ThermalSensorRef);
            }

            Esm[] esm = (Esm[])getDevicesNotNull<Esm>(componentBundle.getEsm());
            m_EsmRef = new ManagementObjectReference[esm.Length];
            m_EsmInfos = new EsmInfo[esm.Length];
            populateDevicesArray((XDRType[])esm, (ManagementObjectVersion[])m_EsmInfos, m_EsmRef);

            Ups[] u = (Ups[])getDevicesNotNull<Ups>(componentBundle.getUps());
            m_UpsRef = new ManagementObjectReference[u.Length];
            m_UpsInfos = new UpsInfo[u.Length];
            populateDevicesArray((XDRType[])u, (ManagementObjectVersion[])m_UpsInfos, m_UpsRef);

            Minihub[] mh = (Minihub[])getDevicesNotNull<Minihub>(componentBundle.getMinihub());
            m_AllMinihubRef = new ManagementObjectReference[mh.Length];
            m_AllMinihubInfos = new MinihubInfo[mh.Length];
            populateDevicesArray((XDRType[])mh, (ManagementObjectVersion[])m_AllMinihubInfos, m_AllMinihubRef);

            Gbic[] gbic = (Gbic[])getDevicesNotNull<Gbic>(componentBundle.getGbic());
            m_GbicRef = new ManagementObjectReference[gbic.Length];
            m_GbicInfos = new GbicInfo[gbic.Length];
            populateDevicesArray((XDRType[])gbic, (ManagementObjectVersion[])m_GbicInfos, m_GbicRef);

            HostBoard[] hb = (HostBoard[])getDevicesNotNull<HostBoard>(componentBundle.getHostBoard());
            m_HostBoardRef = new ManagementObjectReference[hb.Length];
            m_HostBoardInfos = new HostBoardInfo[hb.Length];
            populateDevicesArray((XDRType[])hb, (ManagementObjectVersion[])m_HostBoardInfos, m_HostBoardRef);

            Sfp[] sfp = (Sfp[])getDevicesNotNull<Sfp>(componentBundle.getSfp());
            m_SfpRef = new ManagementObjectReference[sfp.Length];
            m_SfpInfos = new SfpInfo[sfp.Length];
            populateDevicesArray((XDRType[])sfp, (ManagementObjectVersion[])m_SfpInfos, m_SfpRef);

            InterconnectCRU[] interconnectCRU = (InterconnectCRU[])getDevicesNotNull<InterconnectCRU>(componentBundle.getInterconnectCRU());
            m_InterconnectCRURef = new ManagementObjectReference[interconnectCRU.Length];
            m_InterconnectCRUInfos = new InterconnectCRUInfo[interconnectCRU.Length];
            populateDevicesArray((XDRType[])interconnectCRU, (ManagementObjectVersion[])m_InterconnectCRUInfos, m_InterconnectCRURef);

            SupportCRU[] su = (SupportCRU[])getDevicesNotNull<SupportCRU>(componentBundle.getSupportCRU());
            m_SupportCRURef = new ManagementObjectReference[su.Length];
            m_SupportCRUInfos = new SupportCRUInfo[su.Length];
            populateDevicesArray((XDRType[])su, (ManagementObjectVersion[])m_SupportCRUInfos, m_SupportCRURef);

            Controller[] controller = (Controller[])getDevicesNotNull<Controller>(b.getController());
            m_ControllerRef = new ManagementObjectReference[controller.Length];
            
            // Now go through the controllers and build all dependent objects
            // Note that this method does not build the array level dependent
            // objects.  This is because the Array object is created before the
            // ObjectBundle is created.
            populateDevicesArray((XDRType[])controller, typeof(ControllerInfo), m_ControllerRef);


            {
                var channelsArray = (ChannelPort[])getDevicesNotNull<ChannelPort>(b.getSa().getChannelPortLocations());
                m_ChannelPortRef = new ManagementObjectReference[channelsArray.Length];
                m_ChannelPortInfos = new ChannelPortInfo[channelsArray.Length];
                populateDevicesArray((XDRType[])channelsArray, (ManagementObjectVersion[])m_ChannelPortInfos, m_ChannelPortRef);
            }
            
            {
                SasExpander[] sasExpander = (SasExpander[])getDevicesNotNull<SasExpander>(componentBundle.getSasExpander());
                m_SasExpanderRef = new ManagementObjectReference[sasExpander.Length];
                m_SasExpanders = new SasExpanderInfo[sasExpander.Length];
                populateDevicesArray((XDRType[])sasExpander, (ManagementObjectVersion[])m_SasExpanders, m_SasExpanderRef);
            }
            
            buildVolumeObjectGraph(b);
            buildThinVolumeObjectGraph(b);
            
            AccessVolume access = b.getSa().getAccessVolume();
            AccessVolumeInfo v = new AccessVolumeInfo(access);
            m_ObjectGraph.updateManagementObject(v);
            m_AccessVolumeRef = v.getReference();

#if DOT_NET_ONLY
            {
                VolumeGroup[] volGroup = (VolumeGroup[])getDevicesNotNull<VolumeGroup>(b.getVolumeGroup());
                m_VolumeGroupRef = new ManagementObjectReference[volGroup.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])volGroup, typeof(VolumeGroupInfo), m_VolumeGroupRef);
            }

            {
                FreeExtent[] celleTmp = (FreeExtent[])getDevicesNotNull<FreeExtent>(b.getFreeExtent());
                m_FreeExtentRef = new ManagementObjectReference[celleTmp.Length];
            
                // The array level dependent objects                
                populateDevicesArray((XDRType[])celleTmp, typeof(FreeExtentInfo), m_FreeExtentRef);
                if (celleTmp.Length > 0)
                {
                    m_ContainsFreeSpace = true;
                }
            }
#endif

            // --------------- Host objects ---------------
            StoragePoolBundle storagePoolBundle = b.getStoragePoolBundle();
            {
                Cluster[] clusterTmp = (Cluster[])getDevicesNotNull<Cluster>(storagePoolBundle.getCluster());
                m_ClusterRef = new ManagementObjectReference[clusterTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])clusterTmp, typeof(ClusterInfo), m_ClusterRef);
            }

            {
                Host[] hostTmp = (Host[])getDevicesNotNull<Host>(storagePoolBundle.getHost());
                m_HostRef = new ManagementObjectReference[hostTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])hostTmp, typeof(HostInfo), m_HostRef);
            }

            {
                HostPort[] hostPortTmp = (HostPort[])getDevicesNotNull<HostPort>(storagePoolBundle.getHostPort());
                m_HostPortRef = new ManagementObjectReference[hostPortTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])hostPortTmp, typeof(HostPortInfo), m_HostPortRef);
            }

            {
                Target[] targetTmp = (Target[])getDevicesNotNull<Target>(storagePoolBundle.getTarget());
                m_TargetRefs = new ManagementObjectReference[targetTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])targetTmp, typeof(TargetInfo), m_TargetRefs);
            }

            {
                Initiator[] initiatorTmp = (Initiator[])getDevicesNotNull<Initiator>(storagePoolBundle.getInitiator());
                m_InitiatorRefs = new ManagementObjectReference[initiatorTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])initiatorTmp, typeof(InitiatorInfo), m_InitiatorRefs);
            }

            {
                RemoteTarget[] remoteTargetTmp = (RemoteTarget[])getDevicesNotNull<RemoteTarget>(storagePoolBundle.getRemoteTarget());
                m_RemoteTargetRefs = new ManagementObjectReference[remoteTargetTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])remoteTargetTmp, typeof(RemoteTargetInfo), m_RemoteTargetRefs);
            }

            {
                // Get LUN mappings
                LUNMapping[] lunMappingTmp = (LUNMapping[])getDevicesNotNull<LUNMapping>(storagePoolBundle.getLunMapping());
                m_LunMappingRef = new ManagementObjectReference[lunMappingTmp.Length];

                // The array level dependent objects                
                populateDevicesArray((XDRType[])lunMappingTmp, typeof(LunMappingInfo), m_LunMappingRef);
            }

///////////// Snapshot
            HLVolumeBundle highLevelVolBundle = b.getHighLevelVolBundle();
            {
                SnapshotVolume[] snapshotVol = (SnapshotVolume[])getDevicesNotNull<SnapshotVolume>(highLevelVolBundle.getSnapshotVol());
                m_SnapshotRef = new ManagementObjectReference[snapshotVol.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])snapshotVol, typeof(SnapshotVolumeInfo), m_SnapshotRef);
            }

            {
                GhostVolBundle ghostVolBundle = b.getGhostVolBundle();
                var ghostVol = (GhostVolume[])getDevicesNotNull<GhostVolume>(ghostVolBundle.getGhostVol());
                m_GhostVolumeRef = new ManagementObjectReference[ghostVol.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])ghostVol, typeof(GhostVolumeInfo), m_GhostVolumeRef);
            }
//////////// End Snapshot

            {
                // Control metadata volumes don't show to symbol the way they
                // upper layers want to see ... the masking of the underlying
                // volumes and remote volumes is really messing things up.

                MetadataVolume[] mdVol = (MetadataVolume[])getDevicesNotNull<MetadataVolume>(highLevelVolBundle.getMetadataVol());
                m_MetadataVolumeRef = new ManagementObjectReference[mdVol.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])mdVol, typeof(MetadataVolumeInfo), m_MetadataVolumeRef);
            }

            {
                MirrorProxyVolume[] mirrorProxyVolume = (MirrorProxyVolume[])getDevicesNotNull<MirrorProxyVolume>(highLevelVolBundle.getMirrorVol());
                m_MirrorProxyVolumeRef = new ManagementObjectReference[mirrorProxyVolume.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])mirrorProxyVolume, typeof(MirrorProxyVolumeInfo), m_MirrorProxyVolumeRef);
            }

            {
                RemoteVolume[] remoteVol = (RemoteVolume[])getDevicesNotNull<RemoteVolume>(highLevelVolBundle.getRemoteVol());
                m_RemoteVolumeRef = new ManagementObjectReference[remoteVol.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])remoteVol, typeof(RemoteVolumeInfo), m_RemoteVolumeRef);
            }

            {
                VolumeCopy[] volCopy = (VolumeCopy[])getDevicesNotNull<VolumeCopy>(highLevelVolBundle.getVolumeCopy());
                m_VolumeCopyRef = new ManagementObjectReference[volCopy.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])volCopy, typeof(VolumeCopyInfo), m_VolumeCopyRef);
            }

            {
                PITGroup[] pitGroup = (PITGroup[])getDevicesNotNull<PITGroup>(highLevelVolBundle.getPitGroup());
                m_PITGroupRefs = new ManagementObjectReference[pitGroup.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])pitGroup, typeof(PITGroupInfo), m_PITGroupRefs);
            }

            {
                PIT[] pit = (PIT[])getDevicesNotNull<PIT>(highLevelVolBundle.getPit());
                m_PITRefs = new ManagementObjectReference[pit.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])pit, typeof(PITInfo), m_PITRefs);
            }

            {
                PITView[] pitView = (PITView[])getDevicesNotNull<PITView>(highLevelVolBundle.getPitView());
                m_PITViewRefs = new ManagementObjectReference[pitView.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])pitView, typeof(PITViewInfo), m_PITViewRefs);
            }

            {
                PITConsistencyGroup[] pitConsistencyGroup = (PITConsistencyGroup[])getDevicesNotNull<PITConsistencyGroup>(highLevelVolBundle.getPitConsistencyGroup());
                m_PITConsistencyGroupRefs = new ManagementObjectReference[pitConsistencyGroup.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])pitConsistencyGroup, typeof(PITConsistencyGroupInfo), m_PITConsistencyGroupRefs);
            }

            {
                PITConsistencyGroupView[] pitConsistencyGroupView = (PITConsistencyGroupView[])getDevicesNotNull<PITConsistencyGroupView>(highLevelVolBundle.getPitConsistencyGroupView());
                m_PITConsistencyGroupViewRefs = new ManagementObjectReference[pitConsistencyGroupView.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])pitConsistencyGroupView, typeof(PITConsistencyGroupViewInfo), m_PITConsistencyGroupViewRefs);
            }

            {
                ConcatVolume[] concatVolume = (ConcatVolume[])getDevicesNotNull<ConcatVolume>(highLevelVolBundle.getConcatVolume());
                m_ConcatVolumeRefs = new ManagementObjectReference[concatVolume.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])concatVolume, typeof(ConcatVolumeInfo), m_ConcatVolumeRefs);
            }

            {
                ConcatVolumeMember[] concatVolumeMember = (ConcatVolumeMember[])getDevicesNotNull<ConcatVolumeMember>(highLevelVolBundle.getConcatVolMember());
                m_ConcatVolumeMemberRefs = new ManagementObjectReference[concatVolumeMember.Length];

                // The array level dependent objects
                populateDevicesArray((XDRType[])concatVolumeMember, typeof(ConcatVolumeMemberInfo), m_ConcatVolumeMemberRefs);
            }

///////////// MIRROR /////////////
            ConsistencyGroup[] mirrorConsistencyGroup = (ConsistencyGroup[])getDevicesNotNull<ConsistencyGroup>(b.getConsistencyGroupBundle().getConsistencyGroup());
            m_MirrorConsistencyGroupRef = new ManagementObjectReference[mirrorConsistencyGroup.Length];

            // The array level dependent objects
            populateDevicesArray((XDRType[])mirrorConsistencyGroup, typeof(MirrorConsistencyGroupInfo), m_MirrorConsistencyGroupRef);

            // MIRROR_SUPPORT
            AsyncMirrorGroup[] asyncMirrorGroup = (AsyncMirrorGroup[])getDevicesNotNull<AsyncMirrorGroup>(b.getHighLevelVolBundle().getAsyncMirrorGroup());
            m_AsyncMirrorGroupRefs = new ManagementObjectReference[asyncMirrorGroup.Length];

            // The array level dependent objects
            populateDevicesArray((XDRType[])asyncMirrorGroup, typeof(AsyncMirrorGroupInfo), m_AsyncMirrorGroupRefs);

            AsyncMirrorGroupMember[] asyncMirrorGroupMember = (AsyncMirrorGroupMember[])getDevicesNotNull<AsyncMirrorGroupMember>(b.getHighLevelVolBundle().getAsyncMirrorGroupMember());
            m_AsyncMirrorGroupMemberRefs = new ManagementObjectReference[asyncMirrorGroupMember.Length];

            // The array level dependent objects
            populateDevicesArray((XDRType[])asyncMirrorGroupMember, typeof(AsyncMirrorGroupMemberInfo), m_AsyncMirrorGroupMemberRefs);

            AsyncMirrorGroupIncompleteMember[] asyncMirrorGroupIncompleteMember = (AsyncMirrorGroupIncompleteMember[])getDevicesNotNull<AsyncMirrorGroupIncompleteMember>(b.getHighLevelVolBundle().getAsyncMirrorGroupIncompleteMember());
            m_AsyncMirrorGroupIncompleteMemberRefs = new ManagementObjectReference[asyncMirrorGroupIncompleteMember.Length];

            // The array level dependent objects
            populateDevicesArray((XDRType[])asyncMirrorGroupIncompleteMember, typeof(AsyncMirrorGroupIncompleteMemberInfo), m_AsyncMirrorGroupIncompleteMemberRefs);
////////////// END MIRROR //////////////////////

            m_RemoteArrays = (RemoteArray[])getDevicesNotNull<RemoteArray>(b.getRemoteArray());
            m_HostBoards = (HostBoard[])getDevicesNotNull<HostBoard>(componentBundle.getHostBoard());

            // GET the iSCSI and IB host interface references
            ArrayList iScsiInterfaceList = new ArrayList();
            ArrayList ibInterfaceList = new ArrayList();
            controller = b.getController();

            for (int i = 0; i < controller.Length; i++)
            {
                IOInterfaceTypeData[] hostInterfaces = controller[i].getHostInterfaces();

                for (int j = 0; j < hostInterfaces.Length; j++)
                {
                    if (hostInterfaces[j].getInterfaceType().getValue() == 5/*SS_IF_TYPE_ISCSI*/)
                    {
                        IscsiInterfaceInfo o = new IscsiInterfaceInfo(hostInterfaces[j].getIscsi());

                        // The object itself at least is built to this point.  Now
                        // set the channel port number attribute with the array level
                        // dependent objects
                        o.calculateChannelPortNumber(hostInterfaces);

                        m_ObjectGraph.updateManagementObject(o);

                        iScsiInterfaceList.add(o.getReference());
                    }
                    else if (hostInterfaces[j].getInterfaceType().getValue() == 6/*SS_IF_TYPE_IB*/)
                    {
                        IbInterfaceInfo o = new IbInterfaceInfo(hostInterfaces[j].getIb());
                        m_ObjectGraph.updateManagementObject(o);
                        ibInterfaceList.add(o.getReference());
                    }
                }
            }

            m_IscsiInterfaceRefs = (ManagementObjectReference[])iScsiInterfaceList.toArray(new ManagementObjectReference[iScsiInterfaceList.size()]);
            m_IbInterfaceRefs = (ManagementObjectReference[])ibInterfaceList.toArray(new ManagementObjectReference[ibInterfaceList.size()]);

            {
                CacheBackupDevice[] cache = (CacheBackupDevice[])getDevicesNotNull<CacheBackupDevice>(componentBundle.getCacheBackupDevice());
                m_CacheBackupDeviceRefs = new ManagementObjectReference[cache.Length];
                populateDevicesArray((XDRType[])cache, typeof(CacheBackupDeviceInfo), m_CacheBackupDeviceRefs);
            }
            
            {
                ProcessorMemoryDimm[] processorMemoryDimm = (ProcessorMemoryDimm[])getDevicesNotNull<ProcessorMemoryDimm>(componentBundle.getProcessorMemoryDimm());
                m_ProcessorMemoryDimmRefs = new ManagementObjectReference[processorMemoryDimm.Length];
                populateDevicesArray((XDRType[])processorMemoryDimm, typeof(ProcessorMemoryDimmInfo), m_ProcessorMemoryDimmRefs);
            }

            {
                CacheMemoryDimm[] dimm = (CacheMemoryDimm[])getDevicesNotNull<CacheMemoryDimm>(componentBundle.getCacheMemoryDimm());
                m_CacheMemoryDimmRefs = new ManagementObjectReference[dimm.Length];
                populateDevicesArray((XDRType[])dimm, typeof(CacheMemoryDimmInfo), m_CacheMemoryDimmRefs);
            }
            
            {
                Drawer[] drawer = (Drawer[])getDevicesNotNull<Drawer>(componentBundle.getDrawer());
                m_DrawerRefs = new ManagementObjectReference[drawer.Length];
                populateDevicesArray((XDRType[])drawer, typeof(DrawerInfo), m_DrawerRefs);
            }

            ScheduleInstance[] scheduleInstanceArray = (ScheduleInstance[])getDevicesNotNull<ScheduleInstance>(b.getSchedule());
            m_ScheduleInstanceRefs = new ManagementObjectReference[scheduleInstanceArray.Length];
            m_ScheduleInstanceInfos = new ScheduleInstanceInfo[scheduleInstanceArray.Length];
            populateDevicesArray((XDRType[])scheduleInstanceArray, (ManagementObjectVersion[])m_ScheduleInstanceInfos, m_ScheduleInstanceRefs);

            FlashCacheMap[] cacheMap = (FlashCacheMap[])getDevicesNotNull<FlashCacheMap>(fcBundle.getFlashCacheMap());
            m_FlashCacheMapRefs = new ManagementObjectReference[cacheMap.Length];
            m_FlashCacheMapInfos = new FlashCacheMapInfo[cacheMap.Length];
            populateDevicesArray((XDRType[])cacheMap, (ManagementObjectVersion[])m_FlashCacheMapInfos, m_FlashCacheMapRefs);
        }
    }
}
