/*
 * Wraps a thin-provisioned volume record so it can be used as an ordinary volume. The constructor
 * builds a plain Volume from the thin record's fields for the base class, and keeps the thin
 * record to answer the thin-only queries. The concatenated repository volume behind it is looked
 * up in the object graph during swizzleReferences. The RAID level, volume group, block size,
 * segment size and media scan answers are read through that repository, so those getters need
 * swizzling to have resolved it first. Attribute comparison checks the base fields, the thin
 * fields and the repository reference token.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.galdalor.apps.scom {
    [Serializable]
    public class ThinVolumeInfo : VolumeInfo {
        /// <summary>
        /// Volume type code the constructor passes to setVolumeType.
        /// </summary>
        private const int ThinVolumeType = 4;
        /// <summary>
        /// Values used for the plain VolumeStatus that getVolumeStatus produces.
        /// </summary>
        private const int VolumeStatusOptimal = 1;
        private const int VolumeStatusDegraded = 2;
        private const int VolumeStatusFailed = 3;

        /// <summary>
        /// The thin record this object wraps; the thin-only getters and toString read from it.
        /// </summary>
        private devmgr.versioned.symbol.ThinVolume m_Delegate;
        /// <summary>
        /// Repository resolved by swizzleRepositoryReference; it is null until that lookup
        /// succeeds, and the overrides that read it cannot answer while it is null.
        /// </summary>
        private ConcatVolumeInfo m_Repository;
        /// <summary>
        /// Set once by the static constructor; it is true when assertions are not enabled for this
        /// class, and it decides whether getVolumeStatus throws or logs on an unknown value.
        /// </summary>
        internal static bool assertionsDisabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(181)]
        public virtual devmgr.versioned.symbol.ThinVolumeStatus getThinStatus() {
            return m_Delegate.getStatus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(154)]
        public virtual int getGrowthAlertThreshold() {
            return m_Delegate.getGrowthAlertThreshold();
        }

        /// <summary>
        /// createVolume is static because the plain Volume must exist before the base constructor
        /// runs, when this instance's fields are not yet set. Only after that is the delegate
        /// stored and the type set to ThinVolumeType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 5, 110, 103, 103 })]
        internal ThinVolumeInfo(devmgr.versioned.symbol.ThinVolume thinVolume)
            : base(createVolume(thinVolume)) {
            m_Delegate = thinVolume;
            setVolumeType(ThinVolumeType);
        }

        /// <summary>
        /// Copies the shared fields one by one into a new Volume. The status goes through
        /// getVolumeStatus and the ref through getVolumeRef, because the thin types differ from the
        /// plain ones. Offline is always false and the action always carries value 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 59, 134, 108, 108, 108, 108, 108, 108, 103, 108, 108, 108, 108, 108, 113, 108, 113, 140, 102, 103, 135 })]
        private static devmgr.versioned.symbol.Volume createVolume(devmgr.versioned.symbol.ThinVolume thinVolume) {
            devmgr.versioned.symbol.Volume volume = new devmgr.versioned.symbol.Volume();
            volume.setApplicationTagOwned(thinVolume.getApplicationTagOwned());
            volume.setCache(thinVolume.getVolumeCache());
            volume.setCapacity(thinVolume.getCapacity());
            volume.setCurrentManager(thinVolume.getCurrentManager());
            volume.setLabel(thinVolume.getLabel());
            volume.setMgmtClientAttribute(thinVolume.getMgmtClientAttribute());
            volume.setOffline(false);
            volume.setPerms(thinVolume.getPerms());
            volume.setPreferredManager(thinVolume.getPreferredManager());
            volume.setPreReadRedundancyCheckEnabled(thinVolume.getPreReadRedundancyCheckEnabled());
            volume.setProtectionType(thinVolume.getProtectionType());
            volume.setReconPriority(thinVolume.getReconPriority());
            volume.setStatus(getVolumeStatus(thinVolume.getStatus()));
            volume.setVolumeHandle(thinVolume.getVolumeHandle());
            volume.setVolumeRef(getVolumeRef(thinVolume.getVolumeRef()));
            volume.setWorldWideName(thinVolume.getWorldWideName());
            devmgr.versioned.symbol.VolumeAction action = new devmgr.versioned.symbol.VolumeAction();
            action.setValue(1);
            volume.setAction(action);
            return volume;
        }

        /// <summary>
        /// base.hasSameAttributes runs the VolumeInfo comparison directly rather than this class's
        /// override, so it does not loop back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 207, 140, 194, 255, 108, 72, 162, 191, 1, 162 })]
        public virtual bool hasSameAttributes(ThinVolumeInfo otherThinVolume) {
            if (!base.hasSameAttributes(otherThinVolume)) {
                return false;
            }
            // Any differing thin field makes the volumes differ; for example, equal capacities
            // with growth thresholds of 70 and 80 return false. Expansion policy and thin status
            // are compared by their integer values, not by object identity.
            if (getAllocationGranularity() != otherThinVolume.getAllocationGranularity() || 
                getMaxVirtualCapacity() != otherThinVolume.getMaxVirtualCapacity() || 
                getInitialProvisionedCapacity() != otherThinVolume.getInitialProvisionedCapacity() || 
                getProvisionedCapacityQuota() != otherThinVolume.getProvisionedCapacityQuota() || 
                getGrowthAlertThreshold() != otherThinVolume.getGrowthAlertThreshold() || 
                getExpansionPolicy().getValue() != otherThinVolume.getExpansionPolicy().getValue() || 
                getThinStatus().getValue() != otherThinVolume.getThinStatus().getValue()) {
                return false;
            }
            // Arrays.equals compares the repository tokens by content, so two separately fetched
            // tokens with the same bytes count as equal.
            if (!java.util.Arrays.equals(getRepositoryRef().getRefToken(), otherThinVolume.getRepositoryRef().getRefToken())) {
                return false;
            }
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(88)]
        public virtual int getAllocationGranularity() {
            return m_Delegate.getAllocationGranularity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(115)]
        public virtual long getMaxVirtualCapacity() {
            return m_Delegate.getMaxVirtualCapacity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(128)]
        public virtual long getInitialProvisionedCapacity() {
            return m_Delegate.getInitialProvisionedCapacity();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(141)]
        public virtual long getProvisionedCapacityQuota() {
            return m_Delegate.getProvisionedCapacityQuota();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(167)]
        public virtual devmgr.versioned.symbol.ThinVolumeRepositoryExpansionPolicy getExpansionPolicy() {
            return m_Delegate.getExpansionPolicy();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(101)]
        public virtual devmgr.versioned.symbol.ConcatVolumeRef getRepositoryRef() {
            return m_Delegate.getRepositoryRef();
        }

        /// <summary>
        /// Returns at once if the repository is already set, so repeated swizzling resolves it only
        /// once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 23, 139, 161, 177, 114, 139, 108, 241, 70, 255, 58, 69 })]
        private void swizzleRepositoryReference(ObjectGraph objectGraph) {
            if (m_Repository != null) {
                return;
            }
            ManagementObjectReference repositoryReference = new ManagementObjectReference(m_Delegate.getRepositoryRef());
            m_Repository = (ConcatVolumeInfo)objectGraph.resolveReference(repositoryReference);
            // On success the repository swizzles its own references and is linked back to this
            // volume. If the graph has no such object, a warning with both raw refs is logged and
            // m_Repository stays null, so the next call tries again.
            if (m_Repository != null) {
                m_Repository.swizzleReferences(objectGraph);
                m_Repository.setAssociatedObject(this);
            } else {
                devmgr.trace.Trace.getComponent(0).println(
                    java.util.logging.Level.WARNING, 
                    new java.lang.StringBuilder().append("**** ThinVolumeInfo: ref ").append(devmgr.trace.Trace.bytesToString(getReference().getRawRef())).append(" contains bad concatVolumeRef ").append(devmgr.trace.Trace.bytesToString(repositoryReference.getRawRef())).toString(), 
                    new object[0]);
            }
        }

        /// <summary>
        /// Maps thin status values onto the three plain statuses: 4 gives VolumeStatusFailed; 1, 3
        /// and 5 give VolumeStatusOptimal; 2 gives VolumeStatusDegraded. For example, thin value 3
        /// yields new VolumeStatus(1).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 114, 191, 7, 98, 197, 98, 133, 98, 133, 117, 159, 10, 162 })]
        private static devmgr.versioned.symbol.VolumeStatus getVolumeStatus(devmgr.versioned.symbol.ThinVolumeStatus thinStatus) {
            int status;
            switch (thinStatus.getValue()) {
                case 4: {
                        status = VolumeStatusFailed;
                        break;
                    }
                case 1:
                case 3:
                case 5: {
                        status = VolumeStatusOptimal;
                        break;
                    }
                case 2: {
                        status = VolumeStatusDegraded;
                        break;
                    }
                default: {
                        // With assertions enabled, an unknown value throws AssertionError;
                        // otherwise it is logged and treated as degraded.
                        if (!assertionsDisabled) {
                            throw new java.lang.AssertionError();
                        }
                        devmgr.trace.Trace.getComponent(0).println(java.util.logging.Level.WARNING, "Unknown ThinVolumeStatus: {0}", new object[] { java.lang.Integer.valueOf(thinStatus.getValue()) });
                        status = VolumeStatusDegraded;
                        break;
                    }
            }
            return new devmgr.versioned.symbol.VolumeStatus(status);
        }

        /// <summary>
        /// Puts the thin ref's token on a new VolumeRef, so the base object carries the same token
        /// as the thin volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 96, 102, 108 })]
        private static devmgr.versioned.symbol.VolumeRef getVolumeRef(devmgr.versioned.symbol.ThinVolumeRef thinVolumeRef) {
            devmgr.versioned.symbol.VolumeRef volumeRef = new devmgr.versioned.symbol.VolumeRef();
            volumeRef.setRefToken(thinVolumeRef.getRefToken());
            return volumeRef;
        }

        /// <summary>
        /// Returns null until swizzleReferences has resolved the repository.
        /// </summary>
        public virtual ConcatVolumeInfo getRepository() {
            return m_Repository;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(194)]
        public virtual devmgr.versioned.symbol.ThinVolumeRef getThinVolumeRef() {
            return m_Delegate.getVolumeRef();
        }

        /// <summary>
        /// Media scan settings come from the repository rather than from the thin record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(215)]
        public override devmgr.versioned.symbol.VolumeMediaScanParams getMediaScan() {
            return m_Repository.getMediaScanParams();
        }

        /// <summary>
        /// This override and the three below answer from the first volume the repository lists, so
        /// they need the repository to be resolved and to list at least one volume.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(236)]
        public override devmgr.versioned.symbol.RAIDLevel getRaidLevel() {
            return m_Repository.getRepositoryVolumeInfos()[0].getRaidLevel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(252)]
        public override devmgr.versioned.symbol.VolumeGroupRef getVolumeGroupRef() {
            return m_Repository.getRepositoryVolumeInfos()[0].getVolumeGroupRef();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(268)]
        public override int getBlkSize() {
            return m_Repository.getRepositoryVolumeInfos()[0].getBlkSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(284)]
        public override int getSegmentSize() {
            return m_Repository.getRepositoryVolumeInfos()[0].getSegmentSize();
        }

        /// <summary>
        /// A null or non-thin argument fails the type test and returns false; a thin one goes to
        /// the typed overload.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 160, 187, 139, 162 })]
        public override bool hasSameAttributes(VolumeInfo otherVolume) {
            if (!(otherVolume is ThinVolumeInfo)) {
                return false;
            }
            return hasSameAttributes((ThinVolumeInfo)otherVolume);
        }

        /// <summary>
        /// Produces text such as "ThinVolume | &lt;reference&gt; | volume=&lt;handle&gt;", using
        /// the thin record's handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(358)]
        public override string toString() {
            return new java.lang.StringBuilder().append("ThinVolume | ").append((object)getReference()).append(" | volume=").append(m_Delegate.getVolumeHandle()).toString();
        }

        /// <summary>
        /// The repository is resolved before the base class swizzles its own references.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[] { 161, 6, 103, 103 })]
        public override void swizzleReferences(ObjectGraph objectGraph) {
            swizzleRepositoryReference(objectGraph);
            base.swizzleReferences(objectGraph);
        }

        /// <summary>
        /// Reads the class's assertion status once, when the type is first used.
        /// </summary>
        [LineNumberTable(40)]
        static ThinVolumeInfo() {
            assertionsDisabled = !ikvm.@internal.ClassLiteral<ThinVolumeInfo>.Value.desiredAssertionStatus();
        }

        /// <summary>
        /// Deserialization constructor; it only hands the stored data to the base class.
        /// </summary>
        [HideFromJava]
        protected ThinVolumeInfo(SerializationInfo info, StreamingContext context) : base(info, context) {
        }
    }
}
