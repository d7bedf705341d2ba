/*
 * Wraps a snapshot view for the object graph and the volume lists. The constructor captures the
 * view's reference, its decoded label and a placeholder volume group. swizzleReferences then
 * resolves the consistency group view, base volume, base image and repository through one helper,
 * and registers the view with each one it finds. The link getters return null until that call, and
 * for any reference that did not resolve. The volume interface members give fixed answers, so the
 * view lists and sorts beside other volume kinds by its label.
 */
using System;
using devmgr.trace;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps a snapshot view: a host-accessible volume (type 2) that shows a point-in-time image
	/// of its base volume, with its own repository. When swizzled it registers with its base
	/// volume, its image and its consistency group view, which hold no reference to it.
	/// </summary>
	[Serializable]
	public class PITViewInfo : PITView, ManagementObjectVersion, VolumeInterface, java.lang.Comparable
	{
		private ManagementObjectReference m_Ref;
		private VolumeRole m_VolumeRole = new VolumeRole();
		private VolumeGroupInfo m_VolumeGroupInfo;
		private string m_UserAssignedLabel;
		private ComparableUserLabel m_ComparableUserLabel;
		private int m_NumMappings;
		/// <summary>
		/// Set when the first swizzle starts and never cleared.
		/// </summary>
		private bool m_Swizzled;
		private VolumeInfo m_BaseVolumeInfo;
		private PITInfo m_BasePITInfo;
		private ConcatVolumeInfo m_ConcatVolumeInfo;
		private PITConsistencyGroupViewInfo m_ConsistencyGroupViewInfo;

		public PITViewInfo(PITView pitView) : base(pitView)
		{
			m_Ref = new ManagementObjectReference(pitView.getViewRef());
			m_UserAssignedLabel = UnicodeTranslator.getString(getLabel().getValue());
			m_ComparableUserLabel = new ComparableUserLabel(this);
			// The placeholder group's sequence number is -1 and nothing here replaces the group,
			// so getVolumeGroupInfo never returns null.
			VolumeGroup volumeGroup = new VolumeGroup();
			volumeGroup.setSequenceNum(-1);
			m_VolumeGroupInfo = new VolumeGroupInfo(volumeGroup);
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		/// <summary>
		/// Runs once. A reference the graph does not hold leaves its link null and is traced.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_Swizzled)
			{
				return;
			}
			// The flag is set before any lookup, so a nested or repeated call returns at once,
			// even when some links stayed null.
			m_Swizzled = true;
			// The consistency group view is resolved first because it decides how the base volume
			// records this view. Each cast throws if the graph files another type under that
			// reference.
			m_ConsistencyGroupViewInfo = (PITConsistencyGroupViewInfo)resolve(objectGraph, getConsistencyGroupViewRef(), "consistencyGroupViewRef");
			m_ConsistencyGroupViewInfo?.addPITViewInfo(this);
			m_BaseVolumeInfo = (VolumeInfo)resolve(objectGraph, getBaseVol(), "baseVolumeRef");
			if (m_BaseVolumeInfo != null)
			{
				// The base volume is swizzled before it gains this view, so its own links are live
				// by then.
				m_BaseVolumeInfo.swizzleReferences(objectGraph);
				if (m_ConsistencyGroupViewInfo != null)
				{
					// With a consistency group view, the base volume lists this as a group member
					// view; otherwise it lists it as a plain view.
					m_BaseVolumeInfo.addPITCGMemberViewInfo(this);
				}
				else
				{
					m_BaseVolumeInfo.addPITViewInfo(this);
				}
			}
			m_BasePITInfo = (PITInfo)resolve(objectGraph, getBasePIT(), "basePITRef");
			m_BasePITInfo?.addPITViewInfo(this);
			m_ConcatVolumeInfo = (ConcatVolumeInfo)resolve(objectGraph, getRepositoryVolume(), "repositoryVolumeRef");
			m_ConcatVolumeInfo?.setAssociatedObject(this);
		}

		private ManagementObjectVersion resolve(ObjectGraph objectGraph, SYMbolRef symbolRef, string name)
		{
			ManagementObjectReference reference = new ManagementObjectReference(symbolRef);
			// A missing, empty or all-zero token means the link is unset, so null comes back with
			// no trace.
			if (reference.isNull())
			{
				return null;
			}
			ManagementObjectVersion resolved = objectGraph.resolveReference(reference);
			if (resolved == null)
			{
				// Traced as a warning naming this view's token, the field and the bad token, then
				// the null result is returned.
				Trace.getComponent(79).println(java.util.logging.Level.WARNING, "**** PITViewInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad " + name + " " + Trace.bytesToString(reference.getRawRef()), new object[0]);
			}
			return resolved;
		}

		public virtual VolumeInfo getBaseVolumeInfo()
		{
			return m_BaseVolumeInfo;
		}

		public virtual BasePITInfo getBasePITInfo()
		{
			return m_BasePITInfo;
		}

		public virtual ConcatVolumeInfo getConcatVolumeInfo()
		{
			return m_ConcatVolumeInfo;
		}

		public virtual PITConsistencyGroupViewInfo getAssociatedConsistencyGroupView()
		{
			return m_ConsistencyGroupViewInfo;
		}

		public virtual string getUserAssignedLabel()
		{
			return m_UserAssignedLabel;
		}

		/// <summary>
		/// The same words as a consistency group view's status, which is made of its views'.
		/// </summary>
		public virtual string getStatusString()
		{
			// Offline outranks the status code. Codes outside 0 to 5, such as 6, give "Not
			// Available".
			if (getOffline())
			{
				return "Offline";
			}
			switch (getStatus().getValue())
			{
				case 0:
					return "Unknown";
				case 1:
					return "Optimal";
				case 2:
					return "Disabled";
				case 3:
					return "Failed";
				case 4:
					return "Over Threshold";
				case 5:
					return "Full";
				default:
					return "Not Available";
			}
		}

		internal virtual void incrementMappings()
		{
			// Starts at zero and only goes up; nothing here lowers it.
			m_NumMappings++;
		}

		public virtual int getNumMappings()
		{
			return m_NumMappings;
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
			return "PITViewInfo | " + m_Ref + " | PiT View = " + m_UserAssignedLabel;
		}

		public virtual AbstractVolRef getSymbolReference()
		{
			return getViewRef();
		}

		public virtual int getVolumeType()
		{
			return 2;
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
			return false;
		}

		/// <summary>
		/// A view carries no permissions, group or RAID level of its own: placeholders, as for a
		/// snapshot.
		/// </summary>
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
			return new RAIDLevel(-1);
		}

		/// <summary>
		/// By label, with the other volume kinds.
		/// </summary>
		public virtual int compareTo(object other)
		{
			// Throws if other is not a volume interface, so only volume kinds can be compared.
			return m_ComparableUserLabel.compareTo(((VolumeInterface)other).getComparableUserLabel());
		}

		/// <summary>
		/// .NET sorting gets the same label order as compareTo.
		/// </summary>
		int IComparable.CompareTo(object other) => compareTo(other);
	}
}
