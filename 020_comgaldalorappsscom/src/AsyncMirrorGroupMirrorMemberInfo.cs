using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// One mirrored pair of an async mirror group, seen the same way whether it is complete (a
	/// local volume paired with a remote one, primary on the side whose group role is primary) or
	/// incomplete (a primary on the remote array that has no secondary here yet).
	/// </summary>
	public class AsyncMirrorGroupMirrorMemberInfo : java.lang.Object
	{
		private readonly AsyncMirrorGroupMemberInfo m_Member;
		private readonly AsyncMirrorGroupIncompleteMemberInfo m_IncompleteMember;

		public AsyncMirrorGroupMirrorMemberInfo(AsyncMirrorGroupMemberInfo member)
		{
			m_Member = member;
		}

		public AsyncMirrorGroupMirrorMemberInfo(AsyncMirrorGroupIncompleteMemberInfo incompleteMember)
		{
			m_IncompleteMember = incompleteMember;
		}

		public virtual AsyncMirrorGroupInfo getAsyncMirrorGroupInfo()
		{
			return m_Member != null ? m_Member.getAsyncMirrorGroupInfo() : m_IncompleteMember.getAsyncMirrorGroupInfo();
		}

		public virtual string getStatusString()
		{
			return m_Member != null ? JALUtil.getAsyncMirrorGroupMemberStateAsString(m_Member.getMemberState()) : "Incomplete";
		}

		/// <summary>
		/// Null when the label is not known: a volume that did not resolve, or the secondary of an
		/// incomplete pair.
		/// </summary>
		public virtual string getPrimaryVolumeLabel()
		{
			return m_Member == null ? getPrimaryVolumeNameForIncompleteMember() : isLocalPrimary() ? getLocalLabel() : getRemoteLabel();
		}

		public virtual string getSecondaryVolumeLabel()
		{
			return m_Member == null ? null : isLocalPrimary() ? getRemoteLabel() : getLocalLabel();
		}

		public virtual string getPrimaryVolumeNameForIncompleteMember()
		{
			return m_IncompleteMember == null ? null : UnicodeTranslator.getString(m_IncompleteMember.getPrimaryVolumeLabel().getValue());
		}

		private bool isLocalPrimary()
		{
			AsyncMirrorGroupInfo group = m_Member.getAsyncMirrorGroupInfo();
			return group != null && group.getLocalRole().getValue() == 1;
		}

		private string getLocalLabel()
		{
			return m_Member.getBaseVolumeInfo()?.getUserAssignedLabel();
		}

		private string getRemoteLabel()
		{
			return m_Member.getRemoteVolumeInfo()?.getUserAssignedLabel();
		}
	}
}
