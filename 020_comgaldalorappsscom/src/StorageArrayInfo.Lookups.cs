/*
 * Answers lookups against a storage array's management objects held by this instance. The
 * ref-based lookups wrap the caller's ref token in a ManagementObjectReference, resolve it through
 * m_ObjectGraph, and return the object only when it has the expected type, otherwise null. The
 * plain array getters hand back the stored field itself, so a caller that writes into the returned
 * array changes what later calls see. Feature views are built on demand and cached in
 * m_FeatureViews by feature id, and getFeatureViews, getFeature and the FeatureRef lookup all go
 * through that cache. The remaining scans walk the stored arrays and match items by reference
 * equality or by comparing ref token bytes.
 */
using System;
using java.util;

namespace com.galdalor.apps.scom{

    public partial class StorageArrayInfo : devmgr.versioned.symbol.StorageArray{
        /// <summary>
        /// Resolves the component's token in the object graph and returns null when nothing
        /// resolves or the resolved object is not an InterconnectCRUInfo.
        /// </summary>
        [Obsolete]
        public virtual InterconnectCRUInfo getInterconnectCRUInfoFor(devmgr.versioned.symbol.ComponentRef componentReference) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            // The graph is queried by a ManagementObjectReference built from the raw token bytes,
            // not by the symbol ref itself.
            objectRef = new ManagementObjectReference(componentReference.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            // The type test filters as well as checks: a token that resolves to another kind of
            // component gives null instead of throwing on the cast.
            if (component != null && component is InterconnectCRUInfo) {
                return (InterconnectCRUInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Same resolve-then-type-check pattern as the lookup above, accepting only a BatteryInfo.
        /// </summary>
        [Obsolete]
        public virtual BatteryInfo getBatteryInfoFor(devmgr.versioned.symbol.ComponentRef batteryRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(batteryRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is BatteryInfo) {
                return (BatteryInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Same resolve-then-type-check pattern, accepting only an UpsInfo.
        /// </summary>
        [Obsolete]
        public virtual UpsInfo getUpsInfoFor(devmgr.versioned.symbol.ComponentRef upsRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(upsRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is UpsInfo) {
                return (UpsInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Same resolve-then-type-check pattern, accepting only a CacheBackupDeviceInfo.
        /// </summary>
        [Obsolete]
        public virtual CacheBackupDeviceInfo getCacheBackupInfoFor(devmgr.versioned.symbol.ComponentRef cacheRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(cacheRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is CacheBackupDeviceInfo) {
                return (CacheBackupDeviceInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Same as calling the two-argument overload with false.
        /// </summary>
        public virtual VolumeInfo[] getVolumeInfosInVolGroup(devmgr.versioned.symbol.VolumeGroupRef volumeGroupRef) {
            return getVolumeInfosInVolGroup(volumeGroupRef, false);
        }

        /// <summary>
        /// Resolves the host token through the object graph and returns null unless the result is a
        /// HostInfo.
        /// </summary>
        public virtual HostInfo getHostInfoFor(devmgr.versioned.symbol.HostRef hostRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion host;
            objectRef = new ManagementObjectReference(hostRef.getRefToken());
            host = m_ObjectGraph.resolveReference(objectRef);
            if (host != null && host is HostInfo) {
                return (HostInfo)host;
            }
            return null;
        }

        /// <summary>
        /// Scans m_CacheBackupDeviceInfos in order and keeps each device whose parent Equals the
        /// given controller; devices with a null parent are skipped.
        /// </summary>
        public virtual CacheBackupDeviceInfo[] getCacheBackupDevicesForController(ControllerInfo controller) {
            ArrayList vector;
            vector = new ArrayList();
            for (int i = 0; i < m_CacheBackupDeviceInfos.Length; i++) {
                if (m_CacheBackupDeviceInfos[i].getParent() != null && m_CacheBackupDeviceInfos[i].getParent().Equals(controller)) {
                    vector.add(m_CacheBackupDeviceInfos[i]);
                }
            }
            // The array is presized to the match count, so the result holds exactly the matches in
            // scan order, and is an empty array rather than null when none match.
            return (CacheBackupDeviceInfo[])vector.toArray(new CacheBackupDeviceInfo[vector.size()]);
        }

        public virtual DriveInfo[] getDriveInfos() {
            return m_DriveInfo;
        }

        public virtual VolumeInfo[] getVolumeInfos() {
            return m_VolumeInfo;
        }

        /// <summary>
        /// No separate null test is needed: the is test is false for null, so an unresolved token
        /// also returns null.
        /// </summary>
        public virtual VolumeInfo getVolumeInfoFor(devmgr.versioned.symbol.VolumeRef volumeRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion volume;
            objectRef = new ManagementObjectReference(volumeRef.getRefToken());
            volume = m_ObjectGraph.resolveReference(objectRef);
            if (volume is VolumeInfo) {
                return (VolumeInfo)volume;
            }
            return null;
        }

        public virtual MirrorProxyVolumeInfo[] getMirrorProxyVolumeInfos() {
            return m_MirrorProxyVolumeInfo;
        }

        public virtual MetadataVolumeInfo getMetadataVolumeInfoFor(devmgr.versioned.symbol.MetadataVolRef metadataVolRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion metadataVolume;
            objectRef = new ManagementObjectReference(metadataVolRef.getRefToken());
            metadataVolume = m_ObjectGraph.resolveReference(objectRef);
            if (metadataVolume != null && metadataVolume is MetadataVolumeInfo) {
                return (MetadataVolumeInfo)metadataVolume;
            }
            return null;
        }

        public virtual RemoteVolumeInfo getRemoteVolumeInfoFor(devmgr.versioned.symbol.RemoteVolRef remoteVolRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion remoteVolume;
            objectRef = new ManagementObjectReference(remoteVolRef.getRefToken());
            remoteVolume = m_ObjectGraph.resolveReference(objectRef);
            if (remoteVolume != null && remoteVolume is RemoteVolumeInfo) {
                return (RemoteVolumeInfo)remoteVolume;
            }
            return null;
        }

        /// <summary>
        /// Linear search for the first mirror proxy whose remote volume ref equals the remote
        /// volume's own reference; returns null when no proxy matches.
        /// </summary>
        public virtual MirrorProxyVolumeInfo getMirrorProxyVolumeInfoFor(RemoteVolumeInfo remoteVolumeInfo) {
            MirrorProxyVolumeInfo lmirProxyVolume;
            ManagementObjectReference lremVolTokRef;
            lmirProxyVolume = null;
            lremVolTokRef = remoteVolumeInfo.getReference();
            for (int i = 0; i < m_MirrorProxyVolumeInfo.Length; i++) {
                // Equality is tested with the reference's equals, called on the remote volume's
                // reference and given the proxy's ref.
                if (lremVolTokRef.equals(m_MirrorProxyVolumeInfo[i].getRemoteVolRef())) {
                    lmirProxyVolume = m_MirrorProxyVolumeInfo[i];
                    break;
                }
            }
            return lmirProxyVolume;
        }

        public virtual VolumeCopyInfo[] getVolumeCopyInfos() {
            return m_VolumeCopyInfo;
        }

        /// <summary>
        /// Builds one view per bundled feature through getFeatureView, which creates and caches
        /// views as needed. With the flag set, only key-enabled views are kept: three bundled
        /// features of which one is key-enabled give one view for true and three for false.
        /// </summary>
        public virtual FeatureView[] getFeatureViews(bool onlyKeyEnabledFeatures) {
            devmgr.versioned.symbol.BundledFeature[] bundledFeatures;
            ArrayList listOfFeatures;
            FeatureView featureView;
            FeatureView[] featureViews;
            bundledFeatures = getFeatureBundle().getBundledFeatures();
            listOfFeatures = new ArrayList();
            // A null bundled-feature array ends the loop at once, so the result is then an empty
            // array.
            for (int i = 0; bundledFeatures != null && i < bundledFeatures.Length; i++) {
                featureView = getFeatureView(bundledFeatures[i].getFeatureId().getValue());
                if (onlyKeyEnabledFeatures) {
                    if (featureView.isKeyEnabled()) {
                        listOfFeatures.add(featureView);
                    }
                } else {
                    listOfFeatures.add(featureView);
                }
            }
            // The array is sized to the list first so toArray fills it in list order.
            featureViews = new FeatureView[listOfFeatures.size()];
            listOfFeatures.toArray(featureViews);
            return featureViews;
        }

        /// <summary>
        /// Returns the cached or newly built FeatureView, typed as a Feature.
        /// </summary>
        [Obsolete]
        public virtual Feature getFeature(int featureIdValue) {
            return getFeatureView(featureIdValue);
        }

        public virtual TrayInfo[] getTrayInfos() {
            return m_TrayInfo;
        }

        /// <summary>
        /// Returns the first feature state whose feature ref token has the same bytes as the given
        /// ref's token, or null when none match.
        /// </summary>
        public virtual devmgr.versioned.symbol.FeatureState getFeatureState(devmgr.versioned.symbol.FeatureRef @ref) {
            devmgr.versioned.symbol.FeatureState[] featureStates;
            featureStates = getFeatureState();
            for (int i = 0; i < featureStates.Length; i++) {
                devmgr.versioned.symbol.FeatureState state = featureStates[i];
                // Arrays.equals compares token contents element by element, so distinct arrays
                // holding the same bytes match.
                if (Arrays.equals(state.getFeatureRef().getRefToken(), @ref.getRefToken())) {
                    return state;
                }
            }
            return null;
        }

        /// <summary>
        /// Cache lookup keyed by feature id. On a miss, the bundled feature for that id is wrapped
        /// in a new FeatureView and stored.
        /// </summary>
        public virtual FeatureView getFeatureView(int featureIdValue) {
            FeatureView view;
            // Keys are boxed as java.lang.Integer, which the map compares by value, so a fresh box
            // for the same id still finds the entry.
            view = (FeatureView)m_FeatureViews.get(new java.lang.Integer(featureIdValue));
            if (view == null) {
                devmgr.versioned.symbol.BundledFeature bundledFeature = getBundledFeature(featureIdValue);
                // When no bundled feature exists for the id, nothing is cached and null is
                // returned, so the lookup runs again on the next call.
                if (bundledFeature != null) {
                    view = new FeatureView(bundledFeature, this);
                    m_FeatureViews.put(new java.lang.Integer(featureIdValue), view);
                }
            }
            return view;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is a PITViewInfo, otherwise null.
        /// </summary>
        public virtual PITViewInfo getPITViewFor(devmgr.versioned.symbol.PITViewRef pitViewRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(pitViewRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is PITViewInfo) {
                return (PITViewInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Looks first in the cached feature views and then in the feature states, matching on ref
        /// token bytes. Returns null when neither source has the ref.
        /// </summary>
        public virtual FeatureView getFeatureView(devmgr.versioned.symbol.FeatureRef featureRef) {
            FeatureView view;
            devmgr.versioned.symbol.FeatureRef viewFeatureRef;
            Iterator views = m_FeatureViews.values().iterator();
            while (views.hasNext()) {
                view = (FeatureView)views.next();
                viewFeatureRef = view.getFeatureRef();
                // Views without a feature ref are skipped, so they can never match.
                if (viewFeatureRef != null && Arrays.equals(viewFeatureRef.getRefToken(), featureRef.getRefToken())) {
                    return view;
                }
            }
            // Fallback for refs with no cached view: the first state with a matching token
            // supplies the feature id passed to getFullFeatureView, whose result is returned as
            // is.
            devmgr.versioned.symbol.FeatureState[] featureStates;
            featureStates = getFeatureState();
            for (int i = 0; i < featureStates.Length; i++) {
                devmgr.versioned.symbol.FeatureState state = featureStates[i];
                devmgr.versioned.symbol.FeatureRef stateFeatureRef = state.getFeatureRef();
                if (stateFeatureRef != null && Arrays.equals(stateFeatureRef.getRefToken(), featureRef.getRefToken())) {
                    return getFullFeatureView(state.getFeatureId());
                }
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is a PITGroupInfo, otherwise null.
        /// </summary>
        public virtual PITGroupInfo getPITGroupInfoFor(devmgr.versioned.symbol.PITGroupRef pitGroupRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(pitGroupRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is PITGroupInfo) {
                return (PITGroupInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is a PITInfo, otherwise null.
        /// </summary>
        public virtual PITInfo getPITInfoFor(devmgr.versioned.symbol.PITRef pitRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(pitRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is PITInfo) {
                return (PITInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is an AsyncMirrorGroupInfo, otherwise null.
        /// </summary>
        public virtual AsyncMirrorGroupInfo getAsyncMirrorGroupInfoFor(devmgr.versioned.symbol.AsyncMirrorGroupRef groupRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(groupRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is AsyncMirrorGroupInfo) {
                return (AsyncMirrorGroupInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is an AsyncMirrorGroupMemberInfo, otherwise
        /// null.
        /// </summary>
        public virtual AsyncMirrorGroupMemberInfo getAsyncMirrorGroupMemberInfoFor(devmgr.versioned.symbol.AsyncMirrorGroupMemberRef memberRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(memberRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is AsyncMirrorGroupMemberInfo) {
                return (AsyncMirrorGroupMemberInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is a PITConsistencyGroupInfo, otherwise
        /// null.
        /// </summary>
        public virtual PITConsistencyGroupInfo getPITConsistencyGroupInfoFor(devmgr.versioned.symbol.PITConsistencyGroupRef consistencyGroupRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(consistencyGroupRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is PITConsistencyGroupInfo) {
                return (PITConsistencyGroupInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Takes any abstract volume ref, but returns a result only when the token resolves to a
        /// ThinVolumeInfo. Null or any other volume kind gives null.
        /// </summary>
        public virtual ThinVolumeInfo getThinVolumeInfoFor(devmgr.versioned.symbol.AbstractVolRef volumeRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion volume;
            objectRef = new ManagementObjectReference(volumeRef.getRefToken());
            volume = m_ObjectGraph.resolveReference(objectRef);
            if (volume is ThinVolumeInfo) {
                return (ThinVolumeInfo)volume;
            }
            return null;
        }

        /// <summary>
        /// Resolves the token and returns it only if it is an AsyncMirrorGroupIncompleteMemberInfo,
        /// otherwise null.
        /// </summary>
        public virtual AsyncMirrorGroupIncompleteMemberInfo getAsyncMirrorGroupIncompleteMemberInfoFor(devmgr.versioned.symbol.AsyncMirrorGroupIncompleteMemberRef incompleteMemberRef) {
            ManagementObjectReference objectRef;
            ManagementObjectVersion component;
            objectRef = new ManagementObjectReference(incompleteMemberRef.getRefToken());
            component = m_ObjectGraph.resolveReference(objectRef);
            if (component != null && component is AsyncMirrorGroupIncompleteMemberInfo) {
                return (AsyncMirrorGroupIncompleteMemberInfo)component;
            }
            return null;
        }

        /// <summary>
        /// Scans every drive in m_AllDriveInfo, not only m_DriveInfo, and keeps those whose flash
        /// cache's reference equals the given ref. Drives without a flash cache are skipped.
        /// </summary>
        public virtual DriveInfo[] getDriveInfosInFlashCache(devmgr.versioned.symbol.FlashCacheRef frcRef) {
            Vector driveInfoVctr;
            DriveInfo[] driveInfos;
            // The vector's capacity is the total drive count, the most the scan can add. The copy
            // below is sized to the actual match count, so the result is empty rather than null
            // when nothing matches.
            driveInfoVctr = new Vector(m_AllDriveInfo.Length);
            for (int i = 0; i < m_AllDriveInfo.Length; i++) {
                DriveInfo driveInfo = m_AllDriveInfo[i];
                FlashCacheInfo flashCacheInfo = driveInfo.getFlashCacheInfo();
                if (flashCacheInfo != null && flashCacheInfo.getReference().equals(frcRef)) {
                    driveInfoVctr.addElement(driveInfo);
                }
            }
            driveInfos = new DriveInfo[driveInfoVctr.size()];
            driveInfoVctr.copyInto(driveInfos);
            return driveInfos;
        }

        public virtual DriveInfo[] getAllDriveInfos() {
            return m_AllDriveInfo;
        }

        /// <summary>
        /// Which volume groups getVolumeGroupInfos gives: all, the disk pools, or the others.
        /// </summary>
        public enum VOLUME_GROUP_TYPE { ALL, DISK_POOL, LEGACY_ONLY }

        /// <summary>
        /// Only the first argument is read and any further ones are ignored. No argument returns
        /// the legacy groups, so getVolumeGroupInfos() and getVolumeGroupInfos(LEGACY_ONLY) give
        /// the same array, and (DISK_POOL, ALL) gives the disk pools.
        /// </summary>
        public virtual VolumeGroupInfo[] getVolumeGroupInfos(params VOLUME_GROUP_TYPE[] type) {
            if (type.Length <= 0) {
                return m_LegacyVolumeGroupInfo;
            }
            if (type[0] == VOLUME_GROUP_TYPE.ALL) {
                return m_VolumeGroupInfo;
            }
            if (type[0] == VOLUME_GROUP_TYPE.DISK_POOL) {
                return m_DiskPool;
            }
            if (type[0] == VOLUME_GROUP_TYPE.LEGACY_ONLY) {
                return m_LegacyVolumeGroupInfo;
            }
            // Reached only by an enum value outside the three named ones, which also falls back to
            // the legacy groups.
            return m_LegacyVolumeGroupInfo;
        }

        public virtual FlashCacheInfo[] getFlashCacheInfo() {
            return m_FlashCacheInfos;
        }

        public virtual SupportCRUInfo[] getSupportCRUInfos() {
            return m_SupportCRUInfos;
        }

        /// <summary>
        /// Finds a state whose feature id value equals the given one. A match with duration 0 stops
        /// the scan; otherwise the last match wins. For id 5 with matching durations 30, 0, 60 the
        /// duration-0 state is returned; with durations 30, 60 the 60 state is returned. Returns
        /// null when no state matches.
        /// </summary>
        public virtual devmgr.versioned.symbol.FeatureState getFeatureState(devmgr.versioned.symbol.FeatureId featureID) {
            devmgr.versioned.symbol.FeatureState[] featureStates;
            featureStates = getFeatureState();
            devmgr.versioned.symbol.FeatureState returnState = null;
            for (int i = 0; i < featureStates.Length; i++) {
                if (featureStates[i].getFeatureId().getValue() == featureID.getValue()) {
                    returnState = featureStates[i];
                    if (returnState.getDuration() == 0) {
                        break;
                    }
                }
            }
            return returnState;
        }

        public virtual SnapshotVolumeInfo[] getSnapshotVolumeInfos() {
            return m_SnapshotVolumeInfo;
        }

        public virtual LunMappingInfo[] getLunMappingInfos() {
            return m_LunMappingInfo;
        }

        public virtual ThinVolumeInfo[] getThinVolumeInfos() {
            return m_ThinVolumeInfo;
        }

        public virtual PITGroupInfo[] getAllPITGroups() {
            return m_PITGroupInfos;
        }

        public virtual PITConsistencyGroupInfo[] getAllConsistencyGroups() {
            return m_PITConsistencyGroupInfos;
        }

        public virtual PITViewInfo[] getAllPITViews() {
            return m_PITViewInfos;
        }

        public virtual PITInfo[] getAllPITs() {
            return m_PITInfos;
        }

        public virtual AsyncMirrorGroupInfo[] getAllAsyncMirrorGroups() {
            return m_AsyncMirrorGroupInfos;
        }

        /// <summary>
        /// True when the value of getFcRVMState is 3 or 4, false for any other value.
        /// </summary>
        public virtual bool isARVMFeatureActivated() {
            bool ssgActivated;
            if (getFcRVMState().getValue() == 3 || getFcRVMState().getValue() == 4) {
                ssgActivated = true;
            } else {
                ssgActivated = false;
            }
            return ssgActivated;
        }

        /// <summary>
        /// Finds the remote array that lists the mirror group's remote target among its own remote
        /// targets, comparing token bytes. Returns null when the group has no remote target or no
        /// array lists it.
        /// </summary>
        public virtual devmgr.versioned.symbol.RemoteArray getAssociatedRemoteArrayFor(AsyncMirrorGroupInfo asyncMirrorGroupInfo) {
            devmgr.versioned.symbol.ScsiNodeRef remoteRef;
            remoteRef = asyncMirrorGroupInfo.getMirrorChannelRemoteTarget();
            if (remoteRef != null) {
                byte[] tokenBytes;
                tokenBytes = remoteRef.getRefToken();
                // Nested scan: every remote array and each of its targets, stopping at the first
                // token match.
                for (int i = 0; i < m_RemoteArrays.Length; i++) {
                    devmgr.versioned.symbol.RemoteArray remoteArray = m_RemoteArrays[i];
                    devmgr.versioned.symbol.ScsiNodeRef[] children = remoteArray.getRemoteTargets();
                    for (int j = 0; j < children.Length; j++) {
                        devmgr.versioned.symbol.ScsiNodeRef child = children[j];
                        if (Arrays.equals(child.getRefToken(), tokenBytes)) {
                            return remoteArray;
                        }
                    }
                }
            }
            return null;
        }

        public virtual devmgr.versioned.symbol.SystemAttributeDefaults getSystemAttributeDefaults() {
            return m_SystemAttributeDefaults;
        }

        /// <summary>
        /// Searches all volume groups, disk pools included, and returns the first whose
        /// user-assigned label Equals name, or null when none does.
        /// </summary>
        public virtual VolumeGroupInfo getVolumeGroupInfoByName(string name) {
            VolumeGroupInfo[] groupInfoArray;
            groupInfoArray = getVolumeGroupInfos(VOLUME_GROUP_TYPE.ALL);
            // The found flag is needed because after a full loop with no match i equals the array
            // length and must not be used as an index; on a match, break leaves i on the matching
            // group.
            bool found = false;
            int i;
            for (i = 0; i < groupInfoArray.Length; i++) {
                if (groupInfoArray[i].getUserAssignedLabel().Equals(name)) {
                    found = true;
                    break;
                }
            }
            if (found) {
                return groupInfoArray[i];
            }
            return null;
        }

    }

}
