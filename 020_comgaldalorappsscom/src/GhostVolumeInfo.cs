using System;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps a ghost volume: a volume the array still knows of while its drives are missing. It is
	/// a standard volume (type 0) with the ghost role (7), and may serve as a mirror, snapshot or
	/// copy volume. It has no permissions while it is missing.
	/// </summary>
	[Serializable]
	public class GhostVolumeInfo : GhostVolume, ManagementObjectVersion, VolumeInterface
	{
		private ManagementObjectReference m_Ref;
		private VolumeRole m_VolumeRole = new VolumeRole();
		private VolumeGroupInfo m_VolumeGroupInfo;
		private string m_UserAssignedLabel;
		private ComparableUserLabel m_ComparableUserLabel;

		public GhostVolumeInfo(GhostVolume ghostVolume) : base(ghostVolume)
		{
			m_Ref = new ManagementObjectReference(ghostVolume.getVolumeRef());
			m_VolumeRole.addRole(7);
			m_UserAssignedLabel = UnicodeTranslator.getString(getLabel().getValue());
			m_ComparableUserLabel = new ComparableUserLabel(this);
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		/// <summary>
		/// Links the volume group; a group the graph does not hold leaves the link null.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_VolumeGroupInfo == null)
			{
				m_VolumeGroupInfo = objectGraph.resolveReference(new ManagementObjectReference(getVolumeGroupRef())) as VolumeGroupInfo;
			}
		}

		public virtual string getDisplayLabel()
		{
			return m_UserAssignedLabel;
		}

		public virtual ComparableUserLabel getComparableUserLabel()
		{
			return m_ComparableUserLabel;
		}

		public virtual string getWorldWideNameString()
		{
			return devmgr.versioned.symbol.Convert.toHexWithColonSeparator(getWorldWideName());
		}

		public override string toString()
		{
			return "GhostVolumeInfo | " + m_Ref + " | Ghost Volume = " + m_UserAssignedLabel;
		}

		public virtual AbstractVolRef getSymbolReference()
		{
			return getVolumeRef();
		}

		public virtual int getVolumeType()
		{
			return 0;
		}

		public virtual VolumeRole getVolumeRole()
		{
			return m_VolumeRole;
		}

		public virtual bool hasVolumeRole(int volumeRoleType)
		{
			return m_VolumeRole.hasRole(volumeRoleType);
		}

		public virtual void setVolumeRole(int volumeRoleType)
		{
			m_VolumeRole.addRole(volumeRoleType);
		}

		public virtual bool isBasicVolume()
		{
			return false;
		}

		public virtual bool isBasicGhostVolume()
		{
			return m_VolumeRole.hasBasicRoles();
		}

		public virtual VolumePerms getPerms()
		{
			return new VolumePerms();
		}

		public virtual VolumeGroupInfo getVolumeGroupInfo()
		{
			return m_VolumeGroupInfo;
		}

		public virtual RAIDLevel getRaidLevel()
		{
			return m_VolumeGroupInfo != null ? m_VolumeGroupInfo.getRaidLevel() : new RAIDLevel(-1);
		}
	}
}
