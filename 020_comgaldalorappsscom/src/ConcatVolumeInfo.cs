using System;
using devmgr.versioned.symbol;
using java.util;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps a concatenated volume: the repository of a snapshot group, a snapshot view, a thin
	/// volume or an async mirror member. Its members register themselves when they are swizzled,
	/// and the object it serves registers itself as the associated object.
	/// </summary>
	[Serializable]
	public class ConcatVolumeInfo : ConcatVolume, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;
		private ArrayList m_Members = new ArrayList();
		private object m_AssociatedObject;

		public ConcatVolumeInfo(ConcatVolume concatVolume) : base(concatVolume)
		{
			m_Ref = new ManagementObjectReference(concatVolume.getConcatVolRef());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		/// <summary>
		/// Nothing to resolve: the members link themselves through addConcatVolumeMember.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		public virtual void addConcatVolumeMember(ConcatVolumeMemberInfo member)
		{
			if (!m_Members.contains(member))
			{
				m_Members.add(member);
			}
		}

		public virtual int getMemberCount()
		{
			return m_Members.size();
		}

		/// <summary>
		/// The volumes of the members that resolved, in the order the members registered.
		/// </summary>
		public virtual VolumeInfo[] getRepositoryVolumeInfos()
		{
			ArrayList volumes = new ArrayList();
			for (int i = 0; i < m_Members.size(); i++)
			{
				VolumeInfo volume = ((ConcatVolumeMemberInfo)m_Members.get(i)).getMemberVolumeInfo();
				if (volume != null)
				{
					volumes.add(volume);
				}
			}
			return (VolumeInfo[])volumes.toArray(new VolumeInfo[volumes.size()]);
		}

		/// <summary>
		/// The capacity of all member volumes together.
		/// </summary>
		public virtual long getAggregateCapacity()
		{
			long capacity = 0L;
			foreach (VolumeInfo volume in getRepositoryVolumeInfos())
			{
				capacity += volume.getCapacity();
			}
			return capacity;
		}

		public virtual void setAssociatedObject(object associatedObject)
		{
			m_AssociatedObject = associatedObject;
		}

		public virtual object getAssociatedObject()
		{
			return m_AssociatedObject;
		}

		/// <summary>
		/// The label of the object this repository serves, or "" when none is associated.
		/// </summary>
		public virtual string getAssociatedEntityName()
		{
			switch (m_AssociatedObject)
			{
				case PITGroupInfo group:
					return group.getUserAssignedLabel();
				case VolumeInterface volume:
					return volume.getDisplayLabel();
				case AsyncMirrorGroupMemberInfo member when member.getBaseVolumeInfo() != null:
					return member.getBaseVolumeInfo().getUserAssignedLabel();
				default:
					return "";
			}
		}

		public override string toString()
		{
			return "ConcatVolumeInfo | " + m_Ref;
		}
	}
}
