/*
 * Holds plain data records for remote mirroring. MirrorProxyVolume describes one side of a
 * synchronous mirror pair, with matching local and remote fields. AsyncMirrorGroup,
 * AsyncMirrorGroupMember and AsyncMirrorGroupIncompleteMember describe an asynchronous mirror
 * group and its volumes. The records point at each other through reference values rather than by
 * holding each other's objects: for example, a member names its group with an AsyncMirrorGroupRef.
 * The enum classes declare no named values and only forward an int to XDREnum. Each field starts
 * as a fresh object, an empty array, false or zero.
 */
using System.Runtime.Serialization;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    // Remote mirrors: synchronous mirror pairs and asynchronous mirror groups.

    /// <summary>
    /// One side of a synchronous mirror pair, as this array sees it.
    /// </summary>
    public class MirrorProxyVolume : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor in the ISerializable pattern. It forwards info and context
        /// to the base, and its body leaves all thirteen fields at their initial values unless the
        /// base sets them.
        /// </summary>
        protected MirrorProxyVolume(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private MirrorProxyRef mirrorProxyRef = new MirrorProxyRef();
        /// <summary>
        /// Starts as a fresh ConsistencyGroupRef, not null. On a new record the getter returns an
        /// object even before any group has been assigned.
        /// </summary>
        private ConsistencyGroupRef consistencyGroupRef = new ConsistencyGroupRef();
        private ControllerRef currentManager = new ControllerRef();
        /// <summary>
        /// baseVolume is an AbstractVolRef for the volume on this array. remoteVolRef is a
        /// RemoteVolRef, the same reference type RemoteVolume keeps in remoteRef.
        /// </summary>
        private AbstractVolRef baseVolume = new AbstractVolRef();
        private RemoteVolRef remoteVolRef = new RemoteVolRef();
        /// <summary>
        /// Roles, statuses and priorities come in local and remote, or local and peer, pairs. Both
        /// halves of a pair share one enum type, so the two sides can be compared field by field.
        /// </summary>
        private MirrorProxyRole localRole = new MirrorProxyRole();
        private MirrorProxyRole remoteRole = new MirrorProxyRole();
        private MirrorProxyStatus localMirrorStatus = new MirrorProxyStatus();
        private MirrorProxyStatus remoteMirrorStatus = new MirrorProxyStatus();
        private MirrorPriority localPriority = new MirrorPriority();
        private MirrorPriority peerPriority = new MirrorPriority();
        /// <summary>
        /// Only the local side's write mode is kept. No field holds a remote counterpart.
        /// </summary>
        private MirrorWriteMode localWriteMode = new MirrorWriteMode();
        /// <summary>
        /// Starts false on a new record.
        /// </summary>
        private bool autoResync;

        public MirrorProxyVolume()
        {
        }

        /// <summary>
        /// The body is empty, so any values taken from other are set by the base constructor, and
        /// the field initializers supply the rest.
        /// </summary>
        public MirrorProxyVolume(MirrorProxyVolume other) : base(other)
        {
        }

        /// <summary>
        /// Getters return the stored object, not a copy, and setters store what they are given. Two
        /// records can therefore end up sharing one reference object, and a change through one
        /// shows in the other.
        /// </summary>
        public virtual MirrorProxyRef getMirrorProxyRef() { return mirrorProxyRef; }
        public virtual void setMirrorProxyRef(MirrorProxyRef value) { mirrorProxyRef = value; }
        public virtual ConsistencyGroupRef getConsistencyGroupRef() { return consistencyGroupRef; }
        public virtual void setConsistencyGroupRef(ConsistencyGroupRef value) { consistencyGroupRef = value; }
        public virtual ControllerRef getCurrentManager() { return currentManager; }
        public virtual void setCurrentManager(ControllerRef value) { currentManager = value; }
        public virtual AbstractVolRef getBaseVolume() { return baseVolume; }
        public virtual void setBaseVolume(AbstractVolRef value) { baseVolume = value; }
        public virtual RemoteVolRef getRemoteVolRef() { return remoteVolRef; }
        public virtual void setRemoteVolRef(RemoteVolRef value) { remoteVolRef = value; }
        public virtual MirrorProxyRole getLocalRole() { return localRole; }
        public virtual void setLocalRole(MirrorProxyRole value) { localRole = value; }
        public virtual MirrorProxyRole getRemoteRole() { return remoteRole; }
        public virtual void setRemoteRole(MirrorProxyRole value) { remoteRole = value; }
        public virtual MirrorProxyStatus getLocalMirrorStatus() { return localMirrorStatus; }
        public virtual void setLocalMirrorStatus(MirrorProxyStatus value) { localMirrorStatus = value; }
        public virtual MirrorProxyStatus getRemoteMirrorStatus() { return remoteMirrorStatus; }
        public virtual void setRemoteMirrorStatus(MirrorProxyStatus value) { remoteMirrorStatus = value; }
        public virtual MirrorPriority getLocalPriority() { return localPriority; }
        public virtual void setLocalPriority(MirrorPriority value) { localPriority = value; }
        public virtual MirrorPriority getPeerPriority() { return peerPriority; }
        public virtual void setPeerPriority(MirrorPriority value) { peerPriority = value; }
        public virtual MirrorWriteMode getLocalWriteMode() { return localWriteMode; }
        public virtual void setLocalWriteMode(MirrorWriteMode value) { localWriteMode = value; }
        public virtual bool getAutoResync() { return autoResync; }
        public virtual void setAutoResync(bool value) { autoResync = value; }
    }

    /// <summary>
    /// Whether a mirror side is the primary or the secondary.
    /// </summary>
    public class MirrorProxyRole : XDREnum
    {

        /// <summary>
        /// No role constants are declared in this class, so a caller that needs a particular role
        /// passes the raw int to the value constructor.
        /// </summary>
        public MirrorProxyRole()
        {
        }

        /// <summary>
        /// Forwards the raw int to XDREnum. No list of allowed values is checked here.
        /// </summary>
        public MirrorProxyRole(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The state of a mirror side.
    /// </summary>
    public class MirrorProxyStatus : XDREnum
    {

        /// <summary>
        /// Like the other enum classes here, it names no status values. Only the int passed to the
        /// value constructor distinguishes one status from another.
        /// </summary>
        public MirrorProxyStatus()
        {
        }

        public MirrorProxyStatus(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// The synchronization priority of a mirror.
    /// </summary>
    public class MirrorPriority : XDREnum
    {

        /// <summary>
        /// No priority values are named here. Comparing localPriority with peerPriority depends on
        /// whatever ints the records were given.
        /// </summary>
        public MirrorPriority()
        {
        }

        public MirrorPriority(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Whether a mirror writes synchronously or not.
    /// </summary>
    public class MirrorWriteMode : XDREnum
    {

        /// <summary>
        /// Declares no write-mode constants. Only the local side of MirrorProxyVolume stores one of
        /// these.
        /// </summary>
        public MirrorWriteMode()
        {
        }

        public MirrorWriteMode(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A volume on another array that a mirror writes to.
    /// </summary>
    public class RemoteVolume : XDRStruct
    {
        /// <summary>
        /// remoteRef names the volume and remoteArrayId names the array it sits on. Together they
        /// place the volume.
        /// </summary>
        private RemoteVolRef remoteRef = new RemoteVolRef();
        private SAIdentifier remoteArrayId = new SAIdentifier();
        /// <summary>
        /// Both WWN arrays start empty, with length 0, not null. The getters return the array
        /// itself, so writing into it changes this record.
        /// </summary>
        private byte[] remoteNodeWWN = new byte[0];
        private byte[] remoteVolWWN = new byte[0];
        private UserAssignedLabel remoteVolUserLabel = new UserAssignedLabel();
        /// <summary>
        /// Starts as a fresh RemoteVolumeState. That class declares no named states, so the value
        /// comes only from what a caller or the base supplies.
        /// </summary>
        private RemoteVolumeState remoteVolState = new RemoteVolumeState();

        public RemoteVolume()
        {
        }

        /// <summary>
        /// The body is empty. Copying from other happens only in the base constructor, and the
        /// initializers supply any field it leaves alone.
        /// </summary>
        public RemoteVolume(RemoteVolume other) : base(other)
        {
        }

        public virtual RemoteVolRef getRemoteRef() { return remoteRef; }
        public virtual void setRemoteRef(RemoteVolRef value) { remoteRef = value; }
        public virtual SAIdentifier getRemoteArrayId() { return remoteArrayId; }
        public virtual void setRemoteArrayId(SAIdentifier value) { remoteArrayId = value; }
        public virtual byte[] getRemoteNodeWWN() { return remoteNodeWWN; }
        public virtual void setRemoteNodeWWN(byte[] value) { remoteNodeWWN = value; }
        public virtual byte[] getRemoteVolWWN() { return remoteVolWWN; }
        public virtual void setRemoteVolWWN(byte[] value) { remoteVolWWN = value; }
        public virtual UserAssignedLabel getRemoteVolUserLabel() { return remoteVolUserLabel; }
        public virtual void setRemoteVolUserLabel(UserAssignedLabel value) { remoteVolUserLabel = value; }
        public virtual RemoteVolumeState getRemoteVolState() { return remoteVolState; }
        public virtual void setRemoteVolState(RemoteVolumeState value) { remoteVolState = value; }
    }

    /// <summary>
    /// The state of a remote volume.
    /// </summary>
    public class RemoteVolumeState : XDREnum
    {

        public RemoteVolumeState()
        {
        }

        public RemoteVolumeState(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Another array this one mirrors to.
    /// </summary>
    public class RemoteArray : XDRStruct
    {
        /// <summary>
        /// saId identifies the other array. remoteTargets starts as an empty array, so a loop over
        /// it runs zero times on a new record.
        /// </summary>
        private SAIdentifier saId = new SAIdentifier();
        private ScsiNodeRef[] remoteTargets = new ScsiNodeRef[0];

        public RemoteArray()
        {
        }

        public virtual SAIdentifier getSaId() { return saId; }
        public virtual void setSaId(SAIdentifier value) { saId = value; }
        /// <summary>
        /// Returns the stored array itself. A caller that replaces an element changes this record,
        /// and setRemoteTargets stores the caller's array without copying it.
        /// </summary>
        public virtual ScsiNodeRef[] getRemoteTargets() { return remoteTargets; }
        public virtual void setRemoteTargets(ScsiNodeRef[] value) { remoteTargets = value; }
    }

    /// <summary>
    /// A group of mirrors kept consistent with each other.
    /// </summary>
    public class ConsistencyGroup : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor. It forwards to the base, and groupRef keeps its fresh
        /// initial object unless the base sets it.
        /// </summary>
        protected ConsistencyGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private ConsistencyGroupRef groupRef = new ConsistencyGroupRef();

        public ConsistencyGroup()
        {
        }

        /// <summary>
        /// The body is empty, so groupRef comes either from the base constructor's handling of
        /// other or from its initializer.
        /// </summary>
        public ConsistencyGroup(ConsistencyGroup other) : base(other)
        {
        }

        public virtual ConsistencyGroupRef getGroupRef() { return groupRef; }
        public virtual void setGroupRef(ConsistencyGroupRef value) { groupRef = value; }
    }

    /// <summary>
    /// An asynchronous mirror group.
    /// </summary>
    public class AsyncMirrorGroup : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor. It forwards info and context to the base and assigns none
        /// of the twelve fields itself.
        /// </summary>
        protected AsyncMirrorGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private AsyncMirrorGroupRef groupRef = new AsyncMirrorGroupRef();
        private UserAssignedLabel label = new UserAssignedLabel();
        private AsyncMirrorGroupState groupState = new AsyncMirrorGroupState();
        /// <summary>
        /// Like the synchronous pair, the group keeps a local and a remote role of one shared enum
        /// type.
        /// </summary>
        private AsyncMirrorGroupRole localRole = new AsyncMirrorGroupRole();
        private AsyncMirrorGroupRole remoteRole = new AsyncMirrorGroupRole();
        private AsyncMirrorGroupSyncActivity syncActivity = new AsyncMirrorGroupSyncActivity();
        /// <summary>
        /// Holds a single ScsiNodeRef, the same type that RemoteArray lists in remoteTargets.
        /// </summary>
        private ScsiNodeRef mirrorChannelRemoteTarget = new ScsiNodeRef();
        /// <summary>
        /// Starts false on a new group.
        /// </summary>
        private bool orphanGroup;
        /// <summary>
        /// The three minute counts are plain ints that start at 0. Nothing here checks that they
        /// are positive, so 0 or a negative value is stored as given.
        /// </summary>
        private int syncIntervalMinutes;
        private int recoveryPointAgeAlertThresholdMinutes;
        private int syncCompletionTimeAlertThresholdMinutes;
        /// <summary>
        /// The name states no unit for this threshold. It starts at 0, and the setter stores any
        /// int.
        /// </summary>
        private int repositoryUtilizationWarnThreshold;

        public AsyncMirrorGroup()
        {
        }

        public AsyncMirrorGroup(AsyncMirrorGroup other) : base(other)
        {
        }

        public virtual AsyncMirrorGroupRef getGroupRef() { return groupRef; }
        public virtual void setGroupRef(AsyncMirrorGroupRef value) { groupRef = value; }
        public virtual UserAssignedLabel getLabel() { return label; }
        public virtual void setLabel(UserAssignedLabel value) { label = value; }
        public virtual AsyncMirrorGroupState getGroupState() { return groupState; }
        public virtual void setGroupState(AsyncMirrorGroupState value) { groupState = value; }
        public virtual AsyncMirrorGroupRole getLocalRole() { return localRole; }
        public virtual void setLocalRole(AsyncMirrorGroupRole value) { localRole = value; }
        public virtual AsyncMirrorGroupRole getRemoteRole() { return remoteRole; }
        public virtual void setRemoteRole(AsyncMirrorGroupRole value) { remoteRole = value; }
        public virtual AsyncMirrorGroupSyncActivity getSyncActivity() { return syncActivity; }
        public virtual void setSyncActivity(AsyncMirrorGroupSyncActivity value) { syncActivity = value; }
        public virtual ScsiNodeRef getMirrorChannelRemoteTarget() { return mirrorChannelRemoteTarget; }
        public virtual void setMirrorChannelRemoteTarget(ScsiNodeRef value) { mirrorChannelRemoteTarget = value; }
        public virtual bool getOrphanGroup() { return orphanGroup; }
        public virtual void setOrphanGroup(bool value) { orphanGroup = value; }
        /// <summary>
        /// Getters return the stored int unchanged, with no unit conversion. A 60 set through
        /// setSyncIntervalMinutes reads back as 60.
        /// </summary>
        public virtual int getSyncIntervalMinutes() { return syncIntervalMinutes; }
        public virtual void setSyncIntervalMinutes(int value) { syncIntervalMinutes = value; }
        public virtual int getRecoveryPointAgeAlertThresholdMinutes() { return recoveryPointAgeAlertThresholdMinutes; }
        public virtual void setRecoveryPointAgeAlertThresholdMinutes(int value) { recoveryPointAgeAlertThresholdMinutes = value; }
        public virtual int getSyncCompletionTimeAlertThresholdMinutes() { return syncCompletionTimeAlertThresholdMinutes; }
        public virtual void setSyncCompletionTimeAlertThresholdMinutes(int value) { syncCompletionTimeAlertThresholdMinutes = value; }
        public virtual int getRepositoryUtilizationWarnThreshold() { return repositoryUtilizationWarnThreshold; }
        public virtual void setRepositoryUtilizationWarnThreshold(int value) { repositoryUtilizationWarnThreshold = value; }
    }

    /// <summary>
    /// The state of an asynchronous mirror group.
    /// </summary>
    public class AsyncMirrorGroupState : XDREnum
    {

        public AsyncMirrorGroupState()
        {
        }

        public AsyncMirrorGroupState(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// Whether an asynchronous mirror group is the primary or the secondary.
    /// </summary>
    public class AsyncMirrorGroupRole : XDREnum
    {

        public AsyncMirrorGroupRole()
        {
        }

        public AsyncMirrorGroupRole(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// What an asynchronous mirror group's synchronization is doing.
    /// </summary>
    public class AsyncMirrorGroupSyncActivity : XDREnum
    {

        public AsyncMirrorGroupSyncActivity()
        {
        }

        public AsyncMirrorGroupSyncActivity(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A volume of an asynchronous mirror group.
    /// </summary>
    public class AsyncMirrorGroupMember : XDRStruct
    {
        /// <summary>
        /// Deserialization constructor. It forwards to the base, and all six reference fields keep
        /// their fresh initial objects unless the base sets them.
        /// </summary>
        protected AsyncMirrorGroupMember(SerializationInfo info, StreamingContext context) : base(info, context) { }

        private AsyncMirrorGroupMemberRef memberRef = new AsyncMirrorGroupMemberRef();
        /// <summary>
        /// mirrorGroup holds the same reference type as AsyncMirrorGroup.groupRef. That shared type
        /// is how a member names its group.
        /// </summary>
        private AsyncMirrorGroupRef mirrorGroup = new AsyncMirrorGroupRef();
        private AbstractVolRef localVolume = new AbstractVolRef();
        /// <summary>
        /// localVolume is an AbstractVolRef and remoteVolume a RemoteVolRef, the same two types
        /// MirrorProxyVolume uses for its base and remote volumes.
        /// </summary>
        private RemoteVolRef remoteVolume = new RemoteVolRef();
        /// <summary>
        /// The repository is a ConcatVolumeRef, a different reference type from the AbstractVolRef
        /// in localVolume.
        /// </summary>
        private ConcatVolumeRef repositoryVolume = new ConcatVolumeRef();
        private AsyncMirrorGroupMemberState memberState = new AsyncMirrorGroupMemberState();

        public AsyncMirrorGroupMember()
        {
        }

        public AsyncMirrorGroupMember(AsyncMirrorGroupMember other) : base(other)
        {
        }

        public virtual AsyncMirrorGroupMemberRef getMemberRef() { return memberRef; }
        public virtual void setMemberRef(AsyncMirrorGroupMemberRef value) { memberRef = value; }
        public virtual AsyncMirrorGroupRef getMirrorGroup() { return mirrorGroup; }
        public virtual void setMirrorGroup(AsyncMirrorGroupRef value) { mirrorGroup = value; }
        public virtual AbstractVolRef getLocalVolume() { return localVolume; }
        public virtual void setLocalVolume(AbstractVolRef value) { localVolume = value; }
        public virtual RemoteVolRef getRemoteVolume() { return remoteVolume; }
        public virtual void setRemoteVolume(RemoteVolRef value) { remoteVolume = value; }
        public virtual ConcatVolumeRef getRepositoryVolume() { return repositoryVolume; }
        public virtual void setRepositoryVolume(ConcatVolumeRef value) { repositoryVolume = value; }
        public virtual AsyncMirrorGroupMemberState getMemberState() { return memberState; }
        public virtual void setMemberState(AsyncMirrorGroupMemberState value) { memberState = value; }
    }

    /// <summary>
    /// The state of a volume of an asynchronous mirror group.
    /// </summary>
    public class AsyncMirrorGroupMemberState : XDREnum
    {

        public AsyncMirrorGroupMemberState()
        {
        }

        /// <summary>
        /// Forwards the raw int to XDREnum. This class names no member states, so no value is
        /// checked here.
        /// </summary>
        public AsyncMirrorGroupMemberState(int value) : base(value)
        {
        }
    }

    /// <summary>
    /// A volume of an asynchronous mirror group that the secondary array lacks.
    /// </summary>
    public class AsyncMirrorGroupIncompleteMember : XDRStruct
    {
        protected AsyncMirrorGroupIncompleteMember(SerializationInfo info, StreamingContext context) : base(info, context) { }

        /// <summary>
        /// Unlike AsyncMirrorGroupMember, this record holds no local or remote volume reference. It
        /// keeps only its own reference, the group and a label.
        /// </summary>
        private AsyncMirrorGroupIncompleteMemberRef memberRef = new AsyncMirrorGroupIncompleteMemberRef();
        private AsyncMirrorGroupRef groupRef = new AsyncMirrorGroupRef();
        /// <summary>
        /// The primary volume is named only by its UserAssignedLabel, not by a volume reference.
        /// </summary>
        private UserAssignedLabel primaryVolumeLabel = new UserAssignedLabel();

        public AsyncMirrorGroupIncompleteMember()
        {
        }

        /// <summary>
        /// The body is empty, so the three fields come from the base constructor's handling of
        /// other or from their initializers.
        /// </summary>
        public AsyncMirrorGroupIncompleteMember(AsyncMirrorGroupIncompleteMember other) : base(other)
        {
        }

        public virtual AsyncMirrorGroupIncompleteMemberRef getMemberRef() { return memberRef; }
        public virtual void setMemberRef(AsyncMirrorGroupIncompleteMemberRef value) { memberRef = value; }
        public virtual AsyncMirrorGroupRef getGroupRef() { return groupRef; }
        public virtual void setGroupRef(AsyncMirrorGroupRef value) { groupRef = value; }
        public virtual UserAssignedLabel getPrimaryVolumeLabel() { return primaryVolumeLabel; }
        public virtual void setPrimaryVolumeLabel(UserAssignedLabel value) { primaryVolumeLabel = value; }
    }
}
