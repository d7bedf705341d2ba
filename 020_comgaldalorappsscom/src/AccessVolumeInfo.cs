/*
 * Makes the array's access volume act as one more volume of the management object graph, alongside
 * the other volume wrappers. The reference comes from the access volume ref. The group, RAID level
 * (-1), empty permissions and resource label are all fixed, and none of them is looked up in the
 * graph. Roles start empty and are added only through setVolumeRole.
 */
using System;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps the array's access volume, through which a host manages the array in band (volume
	/// type 3). It shows as "Access"; its group and RAID level are placeholders, as for a snapshot.
	/// </summary>
	[Serializable]
	public class AccessVolumeInfo : AccessVolume, ManagementObjectVersion, VolumeInterface
	{
		private ManagementObjectReference m_Ref;
		private VolumeRole m_VolumeRole = new VolumeRole();
		private VolumeGroupInfo m_VolumeGroupInfo;
		private ComparableUserLabel m_ComparableUserLabel = new ComparableUserLabel(Resource.ACCESS_VOLUME);

		public AccessVolumeInfo(AccessVolume accessVolume) : base(accessVolume)
		{
			m_Ref = new ManagementObjectReference(accessVolume.getAccessVolumeRef());
			VolumeGroup volumeGroup = new VolumeGroup();
			// This group is never resolved from the graph. The one built here, with sequence
			// number -1, is what getVolumeGroupInfo returns.
			volumeGroup.setSequenceNum(-1);
			m_VolumeGroupInfo = new VolumeGroupInfo(volumeGroup);
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		/// <summary>
		/// There is nothing to resolve, since the group is built in the constructor rather than
		/// looked up.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		public virtual string getDisplayLabel()
		{
			return Resource.ACCESS_VOLUME;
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
			return "AccessVolumeInfo | " + m_Ref;
		}

		public virtual AbstractVolRef getSymbolReference()
		{
			return getAccessVolumeRef();
		}

		public virtual int getVolumeType()
		{
			return 3;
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
			// This reports neither a basic volume nor a basic ghost volume, whatever roles are
			// set.
			return false;
		}

		public virtual bool isBasicGhostVolume()
		{
			return false;
		}

		public virtual VolumePerms getPerms()
		{
			// Returns a new, empty permission set on each call.
			return new VolumePerms();
		}

		public virtual VolumeGroupInfo getVolumeGroupInfo()
		{
			return m_VolumeGroupInfo;
		}

		public virtual RAIDLevel getRaidLevel()
		{
			return new RAIDLevel(-1);
		}
	}
}
