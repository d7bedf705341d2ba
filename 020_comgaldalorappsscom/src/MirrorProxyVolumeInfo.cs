/*
 * Wraps a mirror proxy volume record and links it to the objects it points at. The constructor
 * copies five reference tokens into ManagementObjectReference fields. swizzleReferences later
 * resolves them through an ObjectGraph into the base volume, the current manager controller, the
 * remote volume and the consistency group, and swizzles each one in turn. The remote-label,
 * remote-WWN, remote-ID and remote-state getters read the resolved remote volume, and compareTo
 * reads the resolved base volume, so swizzleReferences must run before any of them. The string
 * getters turn numeric codes from the base record into display text.
 */
using SymConstants = devmgr.versioned.symbol.SymConstants;
using java.lang;
using Trace = devmgr.trace.Trace;
using System;
using System.Runtime.Serialization;
using MirrorProxyStatus = devmgr.versioned.symbol.MirrorProxyStatus;
using MirrorProxyRole = devmgr.versioned.symbol.MirrorProxyRole;
using MirrorProxyVolume = devmgr.versioned.symbol.MirrorProxyVolume;
using RemoteVolumeState = devmgr.versioned.symbol.RemoteVolumeState;
using UnicodeTranslator = devmgr.versioned.symbol.UnicodeTranslator;
using com.galdalor.apps.scom;
using ikvm.lang;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom {
	[Serializable]
	public class MirrorProxyVolumeInfo : MirrorProxyVolume, ManagementObjectVersion, Comparable {
		private const int TRACE_LEVEL = 79;

		private const int ROLE_PRIMARY = 0;
		private const int ROLE_SECONDARY = 1;
		private const int ROLE_INVALID = 2;

		private const int VOLUME_ROLE_PRIMARY = 0;
		private const int VOLUME_ROLE_SECONDARY = 1;

		/// <summary>
		/// Status codes read by getStatusString, where several of them map to the same text.
		/// </summary>
		private const int MIRROR_OPTIMAL = 0;
		private const int MIRROR_UNSYNCHRONIZED = 1;
		private const int MIRROR_SYNCHRONIZING = 2;
		private const int MIRROR_UNINITIALIZED = 3;
		private const int MIRROR_ROLE_PRIMARY = 4;
		private const int MIRROR_NEEDS_ATTENTION = 5;
		private const int MIRROR_ROLE_SECONDARY = 6;
		private const int MIRROR_INCOMPLETE_STATE = 7;
		private const int MIRROR_DELTA_LOG = 8;

		/// <summary>
		/// Remote volume state codes that isRemoteVolumeUnresponsive reports as unresponsive.
		/// </summary>
		private const int REMOTE_VOLUME_MISSING = 1;
		private const int RVUS_UNRESPONSIVE = 2;
		private const int RVUS_STALE = 3;
		private const int RVUS_MISMATCHED_ARRAY = 5;

		private const int WRITE_MODE_SYNC = 0;
		private const int WRITE_MODE_ASYNC_UNORDERED = 1;
		private const int WRITE_MODE_ASYNC_ORDERED = 2;

		/// <summary>
		/// Reference to this proxy itself, which getReference returns and which toString and the
		/// trace lines print.
		/// </summary>
		private ManagementObjectReference m_Ref;

		private ManagementObjectReference m_BaseVolRef;

		private ManagementObjectReference m_CurrentManagerRef;

		private ManagementObjectReference m_RemoteVolumeRef;

		private ManagementObjectReference m_ConsistencyGroupRef;

		/// <summary>
		/// Resolved base volume, kept as object and cast to VolumeInterface where it is used; it is
		/// null until swizzleReferences resolves it, and once it is non-null later
		/// swizzleReferences calls return at once.
		/// </summary>
		private object m_BaseVolume;

		private ControllerInfo m_CurManager;

		private RemoteVolumeInfo m_RemoteVolume;

		private MirrorConsistencyGroupInfo m_ConsistencyGroup;

		/// <summary>
		/// Maps local priority values 0 to 4 onto Lowest through Highest; 5 and any other value
		/// give a not-available text.
		/// </summary>
		public virtual string getLocalSynchronizationPriorityString() {
			switch (getLocalPriority().getValue()) {
			case 0:
				return "Lowest";
			case 1:
				return "Low";
			case 2:
				return "Medium";
			case 3:
				return "High";
			case 4:
				return "Highest";
			case 5:
				return "Not available";
			default:
				return "Not Available";
			}
		}

		/// <summary>
		/// Reads through the resolved remote volume, so m_RemoteVolume must already have been set
		/// by swizzleReferences.
		/// </summary>
		public virtual byte[] getRemoteSAID() {
			return m_RemoteVolume.getRemoteArrayId().getWorldWideName();
		}

		public virtual string getRemoteUserLabel() {
			return UnicodeTranslator.getString(m_RemoteVolume.getRemoteVolUserLabel()
				.getValue());
		}

		/// <summary>
		/// @brief Get Synchronization priority in more human readable form
		/// </summary>
		public virtual string getPeerSynchronizationPriorityString() {
			switch (getPeerPriority().getValue()) {
			case 0:
				return "Lowest";
			case 1:
				return "Low";
			case 2:
				return "Medium";
			case 3:
				return "High";
			case 4:
				return "Highest";
			case 5:
				return "Not available";
			default:
				return "Not Available";
			}
		}

		public virtual object getBaseVolumeInfo() {
			return m_BaseVolume;
		}

		/// <summary>
		/// Collapses the status codes into four texts plus Not Available: codes 7 and 8 both read
		/// Synchronizing like code 2, and the two role codes 4 and 6 both read Suspended.
		/// </summary>
		public virtual string getStatusString(MirrorProxyStatus status) {
			switch (status.getValue()) {
			case MIRROR_INCOMPLETE_STATE:
			case MIRROR_DELTA_LOG:
				return "Synchronizing";
			case MIRROR_OPTIMAL:
				return "Synchronized";
			case MIRROR_SYNCHRONIZING:
				return "Synchronizing";
			case MIRROR_ROLE_PRIMARY:
			case MIRROR_ROLE_SECONDARY:
				return "Suspended";
			case MIRROR_UNSYNCHRONIZED:
			case MIRROR_NEEDS_ATTENTION:
				return "Unsynchronized";
			case MIRROR_UNINITIALIZED:
				return "Not Available";
			default:
				return "Not Available";
			}
		}

		public virtual RemoteVolumeInfo getRemoteVolumeInfo() {
			return m_RemoteVolume;
		}

		/// <summary>
		/// Shared by getLocalRoleString and getRemoteRoleString; any value outside 0 to 2 gives
		/// Unknown.
		/// </summary>
		private string getRoleString(MirrorProxyRole role) {
			switch (role.getValue()) {
			case ROLE_PRIMARY:
				return "Primary";
			case ROLE_SECONDARY:
				return "Secondary";
			case ROLE_INVALID:
				return "Invalid";
			default:
				return "Unknown";
			}
		}

		/// <summary>
		/// Stores only the reference tokens; the linked objects stay null until swizzleReferences
		/// is called with an ObjectGraph.
		/// </summary>
		public MirrorProxyVolumeInfo(MirrorProxyVolume proxyVolume) : base(proxyVolume) {
			m_Ref = new ManagementObjectReference(proxyVolume.getMirrorProxyRef().
				getRefToken());
			m_BaseVolRef = new ManagementObjectReference(proxyVolume.getBaseVolume(
				).getRefToken());
			m_CurrentManagerRef = new ManagementObjectReference(proxyVolume.getCurrentManager
				().getRefToken());
			m_RemoteVolumeRef = new ManagementObjectReference(proxyVolume.getRemoteVolRef
				().getRefToken());
			m_ConsistencyGroupRef = new ManagementObjectReference(proxyVolume.getConsistencyGroupRef
				().getRefToken());
		}

		public override string toString() {
			return "MirrorProxyVolumeInfo | " + m_Ref + " | volume=" + m_BaseVolRef;
		}

		public virtual ControllerInfo getCurManager() {
			return m_CurManager;
		}

		public virtual byte[] getRemoteVolWWN() {
			return m_RemoteVolume.getRemoteVolWWN();
		}

		public virtual byte[] getRemoteNodeWWN() {
			return m_RemoteVolume.getRemoteNodeWWN();
		}

		public virtual MirrorConsistencyGroupInfo getConsistencyGroupInfo() {
			return m_ConsistencyGroup;
		}

		public virtual ManagementObjectReference getReference() {
			return m_Ref;
		}

		public virtual bool isRoot() {
			return false;
		}

		/// <summary>
		/// The early returns make repeat calls do nothing once the base volume is found, and a null
		/// base reference leaves every linked object null. The local role is turned into a volume
		/// role before resolution so that a basic or basic ghost base volume can be told whether it
		/// is the primary or the secondary copy.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph) {
			// Stays primary when the local role is neither primary nor secondary; that case is
			// only traced.
			int localVolumeRole = VOLUME_ROLE_PRIMARY;

			if (m_BaseVolume != null) {
				return;
			}

			if (m_BaseVolRef.isNull()) {
				return;
			}

			switch (getLocalRole().getValue()) {
			case ROLE_PRIMARY:
				localVolumeRole = VOLUME_ROLE_PRIMARY;
				break;

			case ROLE_SECONDARY:
				localVolumeRole = VOLUME_ROLE_SECONDARY;
				break;

			default:
				if (Trace.isTracing(TRACE_LEVEL)) {
					Trace.println(TRACE_LEVEL, "MirrorProxyVolumeInfo - invalid volume role " + getLocalRole(
						).getValue()) ;
				}

				break;
			}

			// If this resolution yields null, m_BaseVolume stays null, so a later call passes the
			// first check again and retries every reference.
			m_BaseVolume = objectGraph.resolveReference(m_BaseVolRef);
			if (m_BaseVolume != null)
			{
				((ManagementObjectVersion)m_BaseVolume).swizzleReferences(objectGraph);
				// The base volume is swizzled before its role is set, and only basic and basic
				// ghost volumes take the role.
				if (m_BaseVolume != null && (((VolumeInterface)m_BaseVolume).isBasicVolume() || ((VolumeInterface)m_BaseVolume).isBasicGhostVolume())) {
					((VolumeInterface)m_BaseVolume).setVolumeRole(localVolumeRole);
				}
			}
			else if (Trace.isTracing(TRACE_LEVEL))
			{
				Trace.println(TRACE_LEVEL, "**** MirrorProxyVolumeInfo: ref " + Trace.bytesToString(m_Ref
					.getRawRef()) + " contains bad AbstractVolumeRef " + Trace.bytesToString(m_BaseVolRef.getRawRef()));
			}

			// The manager and the remote volume are resolved even when the base volume was not;
			// each miss is only traced and leaves its field null.
			m_CurManager = (ControllerInfo)objectGraph.resolveReference(m_CurrentManagerRef);
			if (m_CurManager != null)
			{
				m_CurManager.swizzleReferences(objectGraph);
			}
			else if (Trace.isTracing(TRACE_LEVEL))
			{
				Trace.println(TRACE_LEVEL, "**** MirrorProxyVolumeInfo: ref " + Trace.bytesToString(m_Ref
					.getRawRef()) + " contains bad ControllerRef " + Trace.bytesToString(m_CurrentManagerRef.getRawRef
					()));
			}

			m_RemoteVolume = (RemoteVolumeInfo)objectGraph.resolveReference(m_RemoteVolumeRef);
			if (m_RemoteVolume != null)
			{
				m_RemoteVolume.swizzleReferences(objectGraph);
			}
			else if (Trace.isTracing(TRACE_LEVEL))
			{
				Trace.println(TRACE_LEVEL, "**** MirrorProxyVolumeInfo: ref " + Trace.bytesToString(m_Ref
					.getRawRef()) + " contains bad RemoteVolumeRef " + Trace.bytesToString(m_RemoteVolumeRef.getRawRef
					()));
			}

			// A missing consistency group is not traced; the field simply stays null.
			m_ConsistencyGroup = (MirrorConsistencyGroupInfo)objectGraph.resolveReference
				(m_ConsistencyGroupRef);
			if (m_ConsistencyGroup != null)
			{
				m_ConsistencyGroup.swizzleReferences(objectGraph);
			}
		}

		//--------------------------------------------------------
		//  Method to compare MirrorProxyVolumes by user-assigned volume labels.
		//--------------------------------------------------------
		public virtual int compareTo(object otherObject) {
			MirrorProxyVolumeInfo otherMirrorProxyVolumeInfo = (MirrorProxyVolumeInfo)otherObject;

			int curInt = 0, otherInt = 0;
			string curLabel, otherLabel;

			// curLabel always ends up as this pair's primary-side label and otherLabel as its
			// secondary-side label: the base volume's display label is the local one, the remote
			// user label is the peer's, and the local role decides which side each belongs to.
			if (getLocalRole().getValue() == ROLE_PRIMARY) {
				curLabel = ((VolumeInterface)m_BaseVolume).getDisplayLabel();
				otherLabel = this.getRemoteUserLabel();
			}
			else if (getLocalRole().getValue() == ROLE_SECONDARY) {
				curLabel = this.getRemoteUserLabel();
				otherLabel = ((VolumeInterface)m_BaseVolume).getDisplayLabel();
			}
			else {
				// A proxy with an invalid local role sorts after the other one, and an invalid
				// role on the other side, checked below, sorts it before this one.
				return 1;
			}

			object otherBaseVolumeInfo = otherMirrorProxyVolumeInfo.getBaseVolumeInfo();

			string otherMapLabel;
			string otherProxyLabel;
			// Same split for the other proxy: otherMapLabel becomes its primary-side label and
			// otherProxyLabel its secondary-side label.
			if (otherMirrorProxyVolumeInfo.getLocalRole().getValue() == ROLE_PRIMARY) {
				otherMapLabel = ((VolumeInterface)otherBaseVolumeInfo).getDisplayLabel();
				otherProxyLabel = otherMirrorProxyVolumeInfo.getRemoteUserLabel();
			}
			else if (otherMirrorProxyVolumeInfo.getLocalRole().getValue() == ROLE_SECONDARY) {
				otherMapLabel = otherMirrorProxyVolumeInfo.getRemoteUserLabel();
				otherProxyLabel = ((VolumeInterface)otherBaseVolumeInfo).getDisplayLabel();
			}
			else {
				return -1;
			}

			// The first pass compares the primary-side labels; only if they match exactly does a
			// second pass compare the secondary-side labels, and that pass's result is final.
			string str1 = curLabel;
			string str2 = otherMapLabel;
			int count = 0;
			int res;
			while (true) {
				bool cur_is_numeric = true;
				try {
					curInt = new	Integer(str1).intValue();
				}
				catch (NumberFormatException)	{
					cur_is_numeric = false;
				}

				bool other_is_numeric = true;
				try {
					otherInt = new Integer(str2).intValue();
				}
				catch (NumberFormatException) {
					other_is_numeric = false;
				}

				// Numeric labels sort before text labels, and two numeric labels compare by value:
				// "9" against "10" gives 9 - 10 = -1, so 9 sorts first although text order would
				// put "10" first.
				if (other_is_numeric) {
					if (cur_is_numeric) {
						return curInt - otherInt;
					}
					else {
						return 1;
					}
				}
				else if (cur_is_numeric) {
					return -1;
				}

				// Case is ignored first, so labels that differ in letters are ordered without
				// regard to case, and only labels equal apart from case reach the exact
				// comparison.
				res = string.Compare(str1, str2, StringComparison.OrdinalIgnoreCase);

				if (res != 0) {
					return res;
				}

				// For labels differing only in case, such as "Vol" and "vol", this ordinal result
				// (negative here, since 'V' is below 'v') is returned without looking at the
				// secondary-side labels.
				res = string.CompareOrdinal(str1, str2);

				// count limits the switch to the secondary-side labels to one extra pass.
				if (res == 0 && count <= 0) {
					str1 = otherLabel;
					str2 = otherProxyLabel;
					count++;
					continue;
				}

				break;
			}

			return res;
		}

		public virtual string getLocalStatusString()
		{
			return getStatusString(getLocalMirrorStatus());
		}

		public virtual string getRemoteStatusString()
		{
			return getStatusString(getRemoteMirrorStatus());
		}

		/// <summary>
		/// Needs the resolved remote volume; states 1, 2, 3 and 5 count as unresponsive, and any
		/// other value, such as 4, does not.
		/// </summary>
		public virtual bool isRemoteVolumeUnresponsive()
		{
			RemoteVolumeState remoteVolumeState = getRemoteVolumeInfo().getRemoteVolState();
			if (remoteVolumeState.getValue() == RVUS_UNRESPONSIVE || remoteVolumeState.getValue() == RVUS_STALE || remoteVolumeState.getValue() == 
			REMOTE_VOLUME_MISSING || remoteVolumeState.getValue() == RVUS_MISMATCHED_ARRAY) {
				return true;
			}
			else {
				return false;
			}
		}

		/// <summary>
		/// Values outside 0 to 2 give Unknown.
		/// </summary>
		public virtual string getLocalWriteModeString() {
			switch (getLocalWriteMode().getValue()) {
			case WRITE_MODE_SYNC:
				return "Synchronous";

			case WRITE_MODE_ASYNC_UNORDERED:
				return "Asynchronous (not write-consistent)";

			case WRITE_MODE_ASYNC_ORDERED:
				return "Asynchronous (write-consistent)";

			default:
				return "Unknown";
			}
		}

		public virtual string getAutoResynchronizationString()
		{
			if (getAutoResync()) {
				return "Auto";
			}
			else {
				return "Manual";
			}
		}

		public virtual string getLocalRoleString() {
			return getRoleString(getLocalRole());
		}

		public virtual string getRemoteRoleString() {
			return getRoleString(getRemoteRole());
		}

		/// <summary>
		/// Explicit IComparable implementation so that .NET sorting uses the same label order as
		/// compareTo.
		/// </summary>
		int IComparable.CompareTo(object otherObject)
		{
			return compareTo(otherObject);
		}

		/// <summary>
		/// Deserialization constructor that passes everything to the base class and assigns none of
		/// this class's fields itself.
		/// </summary>
		protected MirrorProxyVolumeInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
