using System;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// The roles a volume plays, as a set of role codes: 0 and 1 mirror primary and secondary, 2
	/// mirror repository, 3 and 4 copy source and target, 5 snapshot base, 6 repository, 7 ghost,
	/// 11 LUN mapping, 12 member of a repository in use, 13 consistency group member, 14 and 15
	/// async mirror primary and secondary. A volume with no repository role (2, 6, 12) is basic.
	/// </summary>
	[Serializable]
	public class VolumeRole : java.lang.Object
	{
		private const long REPOSITORY_ROLES = (1L << 2) | (1L << 6) | (1L << 12);

		private long m_Roles;

		public virtual void addRole(int role)
		{
			m_Roles |= 1L << role;
		}

		public virtual void clearRole(int role)
		{
			m_Roles &= ~(1L << role);
		}

		public virtual bool hasRole(int role)
		{
			return (m_Roles & (1L << role)) != 0;
		}

		public virtual bool hasBasicRoles()
		{
			return (m_Roles & REPOSITORY_ROLES) == 0;
		}

		public virtual bool areRolesEqual(VolumeRole other)
		{
			return other != null && m_Roles == other.m_Roles;
		}
	}
}
