namespace com.galdalor.apps.scom
{
	using System;
	using Arrays = java.util.Arrays;
	using List = java.util.List;
	using ArrayList = java.util.ArrayList;
	using Iterator = java.util.Iterator;
	using Integer = java.lang.Integer;
	using NumberFormatException = java.lang.NumberFormatException;
	using StringBuffer = java.lang.StringBuffer;
	using Convert = devmgr.versioned.symbol.Convert;
	using DVEVolume = devmgr.versioned.symbol.DVEVolume;
	using RAIDLevel = devmgr.versioned.symbol.RAIDLevel;
	using UserAssignedLabel = devmgr.versioned.symbol.UserAssignedLabel;
	using UnicodeTranslator = devmgr.versioned.symbol.UnicodeTranslator;
	using Volume = devmgr.versioned.symbol.Volume;
	using VolumeCache = devmgr.versioned.symbol.VolumeCache;
	using VolumeMediaScanParams = devmgr.versioned.symbol.VolumeMediaScanParams;
	using VolumePerms = devmgr.versioned.symbol.VolumePerms;
	using Trace = devmgr.trace.Trace;

	/// <summary>
	/// Decorator around devmgr.symbol.Volume.
	/// Note: This class has a natural ordering that is inconsisant with equals
	/// </summary>
	[Serializable]
	public class VolumeInfo : Volume, ManagementObjectVersion, VolumeInterface, java.lang.Comparable
	{
		private VolumeGroupInfo m_VolumeGroupInfo;
		private ControllerInfo m_CurrentManagerInfo;
		private ControllerInfo m_PreferredManagerInfo;
		private bool m_IsFull;
		private bool m_IsWarningThresholdReached;
		private bool m_DVEInProgress;
		private long m_GrowingBy;
		private int m_NumMappings;
		private bool m_IsNumeric;
		private int m_NumericValue;
		private SnapshotVolumeInfo[] m_AssociatedSnapshots;
		private FlashCacheInfo m_FlashCacheInfo;
		private List m_AssociatedPITGroups;
		private List m_AssociatedCGPITGroups;
		private ArrayList m_AssociatedMemberViews;
		private ArrayList m_AssociatedViews;
		internal VolumeType m_VolumeType;
		internal VolumeRole m_VolumeRole;
		private ManagementObjectReference m_Ref;
		private string m_UserAssignedLabel;
		private ComparableUserLabel m_ComparableUserLabel;

		public const int HIGHEST = 0;
		public const int SECOND_HIGHEST = 1;
		public const int MIDDLE = 2;
		public const int SECOND_LOWEST = 3;
		public const int LOWEST = 4;

		public VolumeInfo(Volume volume) : base(volume)
		{
			m_VolumeGroupInfo = null;
			m_CurrentManagerInfo = null;
			m_PreferredManagerInfo = null;
			m_IsFull = false;
			m_IsWarningThresholdReached = false;
			m_DVEInProgress = false;
			m_GrowingBy = 0L;
			m_NumMappings = 0;
			m_IsNumeric = false;
			m_NumericValue = 0;
			m_AssociatedSnapshots = null;
			m_FlashCacheInfo = null;
			m_AssociatedPITGroups = new ArrayList();
			m_AssociatedCGPITGroups = new ArrayList();
			m_AssociatedMemberViews = new ArrayList();
			m_AssociatedViews = new ArrayList();
			m_VolumeType = null;
			m_VolumeRole = null;

			m_Ref = new ManagementObjectReference(volume.getVolumeRef().getRefToken());
			m_VolumeRole = new VolumeRole();
			m_VolumeType = new VolumeType();
			setVolumeType(0);
			m_UserAssignedLabel = UnicodeTranslator.getString(getLabel().getValue());
			m_IsNumeric = true;
			try
			{
				m_NumericValue = (new Integer(m_UserAssignedLabel)).intValue();
			}
			catch (NumberFormatException)
			{
				m_IsNumeric = false;
			}
		}

		/// <summary>
		/// Adds the role to the VolumeRole instance
		/// </summary>
		/// <param name="roleToSet">
		///            One of the VolumeRole Constants </param>
		/// <seealso cref="VolumeRole"/>
		public virtual void setVolumeRole(int roleToSet)
		{
			m_VolumeRole.addRole(roleToSet);
		}

		public virtual string getUserAssignedLabel()
		{
			return m_UserAssignedLabel;
		}

		public virtual VolumeGroupInfo getVolumeGroupInfo()
		{
			return m_VolumeGroupInfo;
		}

		public virtual void setFlashCacheInfo(FlashCacheInfo frcInfo)
		{
			m_FlashCacheInfo = frcInfo;
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			//
			// Swizzle VolumeGroupRef
			//
			ManagementObjectReference volumeGroupRef = new ManagementObjectReference(getVolumeGroupRef().getRefToken());
			if (volumeGroupRef.isNull())
			{
				return;
			}

			m_VolumeGroupInfo = (VolumeGroupInfo) objectGraph.resolveReference(volumeGroupRef);
			if (m_VolumeGroupInfo != null)
			{
				m_VolumeGroupInfo.swizzleReferences(objectGraph);

				setVolumeGroupRef(m_VolumeGroupInfo.getVolumeGroupRef());
			}
			else if (Trace.isTracing(0))
			{
				Trace.println(79, "**** VolumeInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad volumeGroupRef " + Trace.bytesToString(volumeGroupRef.getRawRef()));
			}

			//
			// Swizzle CurrentManager
			//
			if (m_CurrentManagerInfo == null)
			{
				ManagementObjectReference currentManagerRef = new ManagementObjectReference(getCurrentManager().getRefToken());
				if (!currentManagerRef.isNull())
				{
					m_CurrentManagerInfo = (ControllerInfo) objectGraph.resolveReference(currentManagerRef);
					if (m_CurrentManagerInfo != null)
					{
						m_CurrentManagerInfo.swizzleReferences(objectGraph);

						setCurrentManager(m_CurrentManagerInfo.getControllerRef());
					}
					else if (Trace.isTracing(0))
					{
						Trace.println(79, "**** VolumeInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad currentManagerRef " + Trace.bytesToString(currentManagerRef.getRawRef()));
					}
				}
			}

			//
			// Swizzle PreferredManager
			//
			if (m_PreferredManagerInfo == null)
			{
				ManagementObjectReference preferredManagerRef = new ManagementObjectReference(getPreferredManager().getRefToken());
				if (!preferredManagerRef.isNull())
				{
					m_PreferredManagerInfo = (ControllerInfo) objectGraph.resolveReference(preferredManagerRef);
					if (m_PreferredManagerInfo != null)
					{
						m_PreferredManagerInfo.swizzleReferences(objectGraph);

						setPreferredManager(m_PreferredManagerInfo.getControllerRef());
					}
					else if (Trace.isTracing(0))
					{
						Trace.println(79, "**** VolumeInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad preferredManagerRef " + Trace.bytesToString(preferredManagerRef.getRawRef()));
					}
				}
			}
		}

		/// <summary>
		/// The label to be displayed in the user interface, derived from userAssignedLabel field.
		/// </summary>
		public virtual string getDisplayLabel()
		{
			return m_UserAssignedLabel;
		}

		/// <summary>
		/// Query the instance role for this volume.
		/// </summary>
		/// <returns> True if the condition exists, otherwise false
		/// </returns>
		/// <seealso cref="VolumeRole"/>
		public virtual bool hasVolumeRole(int volumeRole)
		{
			return m_VolumeRole.hasRole(volumeRole);
		}

		/// <summary>
		/// Adds a PiT Group info to this volumes's Associated CG PiT Groups.
		/// </summary>
		/// <param name="pitGroupInfo">PiT group Info of a PiT for this volume</param>
		public virtual void addCGPITGroupInfo(PITGroupInfo pitGroupInfo)
		{
			m_AssociatedCGPITGroups.add(pitGroupInfo);
		}

		/// <summary>
		/// Adds a PiT Group info to this volumes's Associated PiT Group.
		/// </summary>
		/// <param name="pitGroupInfo">PiT group Info of a PiT for this volume</param>
		internal virtual void addPITGroupInfo(PITGroupInfo pitGroupInfo)
		{
			m_AssociatedPITGroups.add(pitGroupInfo);
		}

		/// <summary>
		/// Adds a PiT view info to this volume's associated member view using the particular cg
		/// </summary>
		/// <param name="pitViewInfo">PiT View Info of a PiT view for this volume</param>
		public virtual void addPITCGMemberViewInfo(PITViewInfo pitViewInfo)
		{
			m_AssociatedMemberViews.add(pitViewInfo);
		}

		internal virtual void addPITViewInfo(PITViewInfo pitViewInfo)
		{
			m_AssociatedViews.add(pitViewInfo);
		}

		/// <summary>
		/// Gets a pitGroup associated with this volume if the action is for rollback. 
		/// There will be only one rollback for a base volume/CG at a time
		/// </summary>
		/// <param name="volumeInfo">The volume instance</param>
		/// <returns>PiT Group which has the rollback action set</returns>
		public static PITGroupInfo getPitGroupWithRollbackAction(VolumeInfo volumeInfo)
		{
			ArrayList pitGroupInfos = new ArrayList();
			PITGroupInfo rollbackReferencePITGroup = null;
			PITGroupInfo[] tmpInfo = volumeInfo.getAssociatedPITGroupInfos();
			int n = tmpInfo.Length;
			for (int i = 0; i < n; i++)
			{
				PITGroupInfo tPITGroupInfo = tmpInfo[i];
				pitGroupInfos.add(tPITGroupInfo);
			}

			tmpInfo = volumeInfo.getAssociatedCGPITGroupInfos();
			n = tmpInfo.Length;
			for (int i = 0; i < n; i++)
			{
				PITGroupInfo tPITGroupInfo = tmpInfo[i];
				pitGroupInfos.add(tPITGroupInfo);
			}
			Iterator ait = pitGroupInfos.iterator();
			while (ait.hasNext())
			{
				PITGroupInfo tPITGroupInfo = (PITGroupInfo) ait.next();
				if (tPITGroupInfo.getAction().getValue() == 20)
				{
					rollbackReferencePITGroup = tPITGroupInfo;
					break;
				}
			}
			return rollbackReferencePITGroup;
		}

		public virtual PITGroupInfo[] getAssociatedCGPITGroupInfos()
		{
			return (PITGroupInfo[]) m_AssociatedCGPITGroups.toArray(new PITGroupInfo[m_AssociatedCGPITGroups.size()]);
		}

		public virtual PITGroupInfo[] getAssociatedPITGroupInfos()
		{
			return (PITGroupInfo[]) m_AssociatedPITGroups.toArray(new PITGroupInfo[m_AssociatedPITGroups.size()]);
		}

		internal virtual void setRepositoryFullFlag(bool isFull)
		{
			int flag = isFull ? 1 : 0;
			m_IsFull = flag != 0;
		}

		internal virtual void setRepositoryWarningThresholdFlag(bool isReached)
		{
			int flag = isReached ? 1 : 0;
			m_IsWarningThresholdReached = flag != 0;
		}

		public virtual ControllerInfo getPreferredManagerInfo()
		{
			return m_PreferredManagerInfo;
		}

		protected internal virtual void addAssociatedSnapshot(SnapshotVolumeInfo snapshot)
		{
			if (m_AssociatedSnapshots != null)
			{
				int originalLength = m_AssociatedSnapshots.Length;
				SnapshotVolumeInfo[] snapshotsCopy = m_AssociatedSnapshots;

				m_AssociatedSnapshots = new SnapshotVolumeInfo[originalLength + 1];
				Array.Copy(snapshotsCopy, 0, m_AssociatedSnapshots, 0, originalLength);
				m_AssociatedSnapshots[originalLength] = snapshot;

			}
			else
			{
				m_AssociatedSnapshots = new SnapshotVolumeInfo[1];
				m_AssociatedSnapshots[0] = snapshot;
			}
		}

		/// <summary>
		/// Query the volume role to determine if the volume has the repository role.
		/// </summary>
		public virtual bool isRepository()
		{
			bool flag = m_VolumeRole.hasRole(6) && !m_VolumeRole.hasRole(7);

			return flag;
		}

		public virtual bool isRepositoryVolume()
		{
			bool flag = false;
			if (getPerms().getConcatVolumeMember())
			{
				flag = isValidRepositoryName(getDisplayLabel());
			}

			return flag;
		}

		public virtual bool isRepositoryVolumeInUse()
		{
			return m_VolumeRole.hasRole(12);
		}

		public virtual bool isLegacyRVMRepository()
		{
			return m_VolumeRole.hasRole(2);
		}

		public virtual SnapshotVolumeInfo[] getSnapshots()
		{
			return m_AssociatedSnapshots;
		}

		public virtual PITViewInfo[] getAssociatedPITViewInfos()
		{
			return (PITViewInfo[]) m_AssociatedViews.toArray(new PITViewInfo[m_AssociatedViews.size()]);
		}

		public virtual bool isFlashCacheEnabled()
		{
			return m_FlashCacheInfo != null;
		}

		/// <summary>
		/// This is used when dd volume expansion process is under taken, we have to see whether dd
		/// process is in place for this volume or not. This method match up
		/// dveVolumes.getReference().equals(getReference()) this VolumeInfo Object.
		/// if found true this method also set the valus for flags DVEInProgress and GrowingBy
		/// </summary>
		/// <param name="dveVolumes">DveVolume Array </param>
		internal virtual void setDVEStatus(DVEVolume[] dveVolumes)
		{
			if (0 != dveVolumes.Length)
			{
				for (int i = 0; i < dveVolumes.Length; i++)
				{
					if (getReference().equals(dveVolumes[i].getVolume()))
					{
						m_DVEInProgress = true;
						m_GrowingBy = dveVolumes[i].getAmountOfIncrease();
					}
				}
			}
		}

		internal virtual void setVolumeType(int volumeType)
		{
			m_VolumeType.setType(volumeType);
		}

		public static bool isValidRepositoryName(string name)
		{
			return System.Text.RegularExpressions.Regex.IsMatch(name.ToLower(), @"\Arepos_[0-9]{4}\z");
		}

		public virtual ComparableUserLabel getComparableUserLabel()
		{
			return m_ComparableUserLabel;
		}

		public virtual string getWorldWideNameString()
		{
			return Convert.toHexWithColonSeparator(getWorldWideName());
		}

		/// <summary>
		/// The format to show ww name in this without colons
		/// </summary>
		public virtual string getWorldWideNameStringWithoutColons()
		{
			byte[] arr = getWorldWideName();
			StringBuffer strb = new StringBuffer("");
			for (int i = 0; i < arr.Length; i++)
			{
				string s = Integer.toHexString(arr[i]);
				if (s.Length < 2)
				{
					strb.append("0");
				}
				strb.append(s.ToUpper());
			}

			return strb.ToString();
		}

		/// <summary>
		/// String version of the info
		/// </summary>
		/// <returns> String containing information about the object </returns>
		public override string ToString()
		{
			return "VolumeInfo | " + m_Ref + " | volume=" + getVolumeHandle();
		}

		public virtual ControllerInfo getCurrentManagerInfo()
		{
			return m_CurrentManagerInfo;
		}

		/// <summary>
		/// Query the volume role to see if this volume represents a root drive.
		/// </summary>
		/// <returns> true if this volume supports root roles, false otherwise </returns>
		public virtual bool isRoot()
		{
			return false;
		}

		/// <summary>
		/// The volume role query to see if it has the basic volume role
		/// </summary>
		/// <returns> true if this role instance describes a valid, fixed, basic user volume
		///         configuration, false otherwise </returns>
		public virtual bool isBasicVolume()
		{
			bool flag = m_VolumeRole.hasBasicRoles() && !m_VolumeRole.hasRole(7);

			return flag;
		}

		public virtual bool isBasicGhostVolume()
		{
			return false;
		}

		public virtual bool isFull()
		{
			return m_IsFull;
		}

		public virtual bool isWarningThresholdReached()
		{
			return m_IsWarningThresholdReached;
		}

		public virtual int getNumMappings()
		{
			return m_NumMappings;
		}

		/// <summary>
		/// To get the Symbol Volume Reference.
		/// </summary>
		public virtual devmgr.versioned.symbol.AbstractVolRef getSymbolReference()
		{
			return getVolumeRef();
		}

		internal virtual void incrementMappings()
		{
			m_NumMappings++;
		}

		public override void setLabel(UserAssignedLabel ual)
		{
			base.setLabel(ual);
			m_UserAssignedLabel = UnicodeTranslator.getString(ual.getValue());
		}

		/// <summary>
		/// Query the BASE role.
		/// </summary>
		public virtual bool isBaseVolume()
		{
			return m_VolumeRole.hasRole(5);
		}

		/// <summary>
		/// Set/remove the volume's BASE role.
		/// </summary>
		internal virtual void setBaseVolumeFlag(bool isBase)
		{
			int flag = isBase ? 1 : 0;
			if (flag != 0)
			{
				m_VolumeRole.addRole(5);
			}
			else
			{
				m_VolumeRole.clearRole(5);
			}
		}

		/// <summary>
		/// Set/remove the volume's repository role.
		/// </summary>
		internal virtual void setRepositoryFlag(bool isRepository)
		{
			int flag = isRepository ? 1 : 0;
			if (flag != 0)
			{
				m_VolumeRole.addRole(6);
			}
			else
			{
				m_VolumeRole.clearRole(6);
			}
		}

		/// <summary>
		/// Query the Volume Type
		/// </summary>
		public virtual int getVolumeType()
		{
			return m_VolumeType.getType();
		}

		/// <summary>
		/// Query the Volume Role
		/// </summary>
		public virtual VolumeRole getVolumeRole()
		{
			return m_VolumeRole;
		}

		/// <summary>
		/// Clear a role from the VolumeRole instance
		/// </summary>
		/// <param name="roleToClear">
		///            One of the VolumeRole static constants </param>
		public virtual void clearVolumeRole(int roleToClear)
		{
			m_VolumeRole.clearRole(roleToClear);
		}

		public virtual bool isNumeric()
		{
			return m_IsNumeric;
		}

		public virtual int getNumericValue()
		{
			return m_NumericValue;
		}

		/// <summary>
		/// Display status of this volume object.
		/// The volume status is shown as offline if getOffline() is true.
		/// </summary>
		public virtual string getStatusString()
		{
			if (getOffline())
			{
				return "Offline";
			}
			switch (getStatus().getValue())
			{
				case 2:
					return "Degraded ";
				case 3:
					return "Failed ";
				case 4:
					return "Impaired";
				case 1:
					return "Optimal ";
				default:
					return "Not Available";
			}

		}

		/// <summary>
		/// Display modification priority of this volume object
		/// </summary>
		public virtual string getModificationPriorityString()
		{
			switch (getReconPriority())
			{
				case 0:
					return "Highest";
				case 1:
					return "High";
				case 2:
					return "Medium";
				case 3:
					return "Low";
				case 4:
					return "Lowest";
				default:
					return "";
			}
		}

		public virtual int compareTo(object o)
		{
		//  There is no special ordering rule for VolumeTable.
		//  return 0 --  only if they are compared with themselves
		//  return 1 for all other cases

			if (o is VolumeInfo)
			{
				VolumeInfo obj = (VolumeInfo) o;
				if (obj.getWorldWideName() == getWorldWideName())
				{
					return 0;
				}
				else
				{
					return 1;
				}
			}
			else
			{
				return 1;
			}
		}

		public override bool equals(object @object)
		{
			if (@object == null || !JALUtil.isVolumeInfo(@object))
			{
				return false;
			}
			if (this == @object)
			{
				return true;
			}

			VolumeInfo other = (VolumeInfo) @object;
			if (m_VolumeGroupInfo != null && other.m_VolumeGroupInfo != null && !m_VolumeGroupInfo.getReference().equals(other.m_VolumeGroupInfo.getReference()))
			{
				return false;
			}

			if (m_CurrentManagerInfo != null && other.m_CurrentManagerInfo != null && !m_CurrentManagerInfo.getReference().equals(other.m_CurrentManagerInfo.getReference()))
			{
				return false;
			}

			if (m_PreferredManagerInfo != null && other.m_PreferredManagerInfo != null && !m_PreferredManagerInfo.getReference().equals(other.m_PreferredManagerInfo.getReference()))
			{
				return false;
			}

			if ((m_VolumeType.getType() != other.m_VolumeType.getType()) || (!m_VolumeRole.areRolesEqual(other.m_VolumeRole)) || (m_IsFull != other.m_IsFull) || (m_IsWarningThresholdReached != other.m_IsWarningThresholdReached) || (m_DVEInProgress != other.m_DVEInProgress) || (m_GrowingBy != other.m_GrowingBy) || (m_NumMappings != other.m_NumMappings))
			{
				return false;
			}

			if (m_VolumeRole.hasRole(5) && other.m_VolumeRole.hasRole(5))
			{
				if (m_AssociatedSnapshots.Length != other.m_AssociatedSnapshots.Length)
				{
					return false;
				}
			}

			if ((getOffline() != other.getOffline()) || (getExtremeProtection() != other.getExtremeProtection()) || (getVolumeHandle() != other.getVolumeHandle()) || (getRaidLevel().getValue() != other.getRaidLevel().getValue()) || (getSectorOffset() != other.getSectorOffset()))
			{
				return false;
			}

			byte[] thisLabelValue = getLabel().getValue();
			byte[] otherLabelValue = other.getLabel().getValue();

			if (thisLabelValue.Length != otherLabelValue.Length)
			{
				return false;
			}

			for (int i = 0; i < thisLabelValue.Length; i++)
			{
				if (thisLabelValue[i] != otherLabelValue[i])
				{
					return false;
				}
			}

			if ((getBlkSize() != other.getBlkSize()) || (getCapacity() != other.getCapacity()) || (getReconPriority() != other.getReconPriority()) || (getSegmentSize() != other.getSegmentSize()) || (getAction().getValue() != other.getAction().getValue()))
			{
				return false;
			}

			VolumeCache thisCache = getCache();
			VolumeCache otherCache = other.getCache();

			if ((thisCache.getCwob() != otherCache.getCwob()) || (thisCache.getEnterpriseCacheDump() != otherCache.getEnterpriseCacheDump()) || (thisCache.getMirrorActive() != otherCache.getMirrorActive()) || (thisCache.getMirrorEnable() != otherCache.getMirrorEnable()) || (thisCache.getReadCacheActive() != otherCache.getReadCacheActive()) || (thisCache.getReadCacheEnable() != otherCache.getReadCacheEnable()) || (thisCache.getWriteCacheActive() != otherCache.getWriteCacheActive()) || (thisCache.getWriteCacheEnable() != otherCache.getWriteCacheEnable()) || (thisCache.getCacheFlushModifier().getValue() != otherCache.getCacheFlushModifier().getValue()) || (thisCache.getReadAheadMultiplier() != otherCache.getReadAheadMultiplier()))
			{
				return false;
			}

			VolumeMediaScanParams thisParams = getMediaScan();
			VolumeMediaScanParams otherParams = other.getMediaScan();

			if ((thisParams.getEnable() != otherParams.getEnable()) || (thisParams.getParityValidationEnable() != otherParams.getParityValidationEnable()))
			{
				return false;
			}

			int thisPreReadRedunCheckEnabled = getPreReadRedundancyCheckEnabled() ? 1 : 0;
			int otherPreReadRedunCheckEnabled = other.getPreReadRedundancyCheckEnabled() ? 1 : 0;

			if (thisPreReadRedunCheckEnabled != otherPreReadRedunCheckEnabled)
			{
				return false;
			}

			if (getStatus().getValue() != other.getStatus().getValue())
			{
				return false;
			}

			VolumePerms thisPerms = getPerms();
			VolumePerms otherPerms = other.getPerms();

			if ((thisPerms.getMapToLUN() != otherPerms.getMapToLUN()) || (thisPerms.getSnapShot() != otherPerms.getSnapShot()) || (thisPerms.getFormat() != otherPerms.getFormat()) || (thisPerms.getReconfigure() != otherPerms.getReconfigure()) || (thisPerms.getMirrorPrimary() != otherPerms.getMirrorPrimary()) || (thisPerms.getMirrorSecondary() != otherPerms.getMirrorSecondary()) || (thisPerms.getCopySource() != otherPerms.getCopySource()) || (thisPerms.getCopyTarget() != otherPerms.getCopyTarget()) || (thisPerms.getReadable() != otherPerms.getReadable()) || (thisPerms.getWritable() != otherPerms.getWritable()))
			{
				return false;
			}

			return true;
		}


		public virtual bool isDVEInProgress()
		{
			return m_DVEInProgress;
		}

		public virtual long getGrowingBy()
		{
			return m_GrowingBy;
		}

		public virtual bool hasSameAttributes(VolumeInfo volumeInfo)
		{
			if (volumeInfo == null)
			{
				return false;
			}
			if (volumeInfo == this)
			{
				return true;
			}

			if (m_VolumeGroupInfo != null && volumeInfo.m_VolumeGroupInfo != null && !m_VolumeGroupInfo.getReference().equals(volumeInfo.m_VolumeGroupInfo.getReference()))
			{
				return false;
			}

			if (m_CurrentManagerInfo != null && volumeInfo.m_CurrentManagerInfo != null && !m_CurrentManagerInfo.getReference().equals(volumeInfo.m_CurrentManagerInfo.getReference()))
			{
				return false;
			}

			if (m_PreferredManagerInfo != null && volumeInfo.m_PreferredManagerInfo != null && !m_PreferredManagerInfo.getReference().equals(volumeInfo.m_PreferredManagerInfo.getReference()))
			{
				return false;
			}

			if ((m_VolumeType.getType() != volumeInfo.m_VolumeType.getType()) || (!m_VolumeRole.areRolesEqual(volumeInfo.m_VolumeRole)) || (m_IsFull != volumeInfo.m_IsFull) || (m_IsWarningThresholdReached != volumeInfo.m_IsWarningThresholdReached) || (m_DVEInProgress != volumeInfo.m_DVEInProgress) || (m_GrowingBy != volumeInfo.m_GrowingBy) || (m_NumMappings != volumeInfo.m_NumMappings))
			{
				return false;
			}

			if (m_VolumeRole.hasRole(5) && volumeInfo.m_VolumeRole.hasRole(5))
			{
				if (m_AssociatedSnapshots.Length != volumeInfo.m_AssociatedSnapshots.Length)
				{
					return false;
				}
			}

			if ((getOffline() != volumeInfo.getOffline()) || (getExtremeProtection() != volumeInfo.getExtremeProtection()) || (getVolumeHandle() != volumeInfo.getVolumeHandle()) || (getRaidLevel().getValue() != volumeInfo.getRaidLevel().getValue()) || (getSectorOffset() != volumeInfo.getSectorOffset()) || (!ReferenceEquals(getProtectionType(), volumeInfo.getProtectionType())))
			{
				return false;
			}

			byte[] thisLabelValue = getLabel().getValue();
			byte[] otherLabelValue = volumeInfo.getLabel().getValue();
			if (!Arrays.equals(thisLabelValue, otherLabelValue))
			{
				return false;
			}

			if ((getBlkSize() != volumeInfo.getBlkSize()) || (getCapacity() != volumeInfo.getCapacity()) || (getReconPriority() != volumeInfo.getReconPriority()) || (getSegmentSize() != volumeInfo.getSegmentSize()) || (getAction().getValue() != volumeInfo.getAction().getValue()))
			{
				return false;
			}

			VolumeCache thisCache = getCache();
			VolumeCache otherCache = volumeInfo.getCache();

			if ((thisCache.getCwob() != otherCache.getCwob()) || (thisCache.getEnterpriseCacheDump() != otherCache.getEnterpriseCacheDump()) || (thisCache.getMirrorActive() != otherCache.getMirrorActive()) || (thisCache.getMirrorEnable() != otherCache.getMirrorEnable()) || (thisCache.getReadCacheActive() != otherCache.getReadCacheActive()) || (thisCache.getReadCacheEnable() != otherCache.getReadCacheEnable()) || (thisCache.getWriteCacheActive() != otherCache.getWriteCacheActive()) || (thisCache.getWriteCacheEnable() != otherCache.getWriteCacheEnable()) || (thisCache.getCacheFlushModifier().getValue() != otherCache.getCacheFlushModifier().getValue()) || (thisCache.getReadAheadMultiplier() != otherCache.getReadAheadMultiplier()))
			{
				return false;
			}

			VolumeMediaScanParams thisParams = getMediaScan();
			VolumeMediaScanParams otherParams = volumeInfo.getMediaScan();

			if ((thisParams.getEnable() != otherParams.getEnable()) || (thisParams.getParityValidationEnable() != otherParams.getParityValidationEnable()))
			{
				return false;
			}

			int thisPreReadRedunCheckEnabled = getPreReadRedundancyCheckEnabled() ? 1 : 0;
			int otherPreReadRedunCheckEnabled = volumeInfo.getPreReadRedundancyCheckEnabled() ? 1 : 0;

			if (thisPreReadRedunCheckEnabled != otherPreReadRedunCheckEnabled)
			{
				return false;
			}

			if (getStatus().getValue() != volumeInfo.getStatus().getValue())
			{
				return false;
			}

			VolumePerms thisPerms = getPerms();
			VolumePerms otherPerms = volumeInfo.getPerms();

			if ((thisPerms.getMapToLUN() != otherPerms.getMapToLUN()) || (thisPerms.getSnapShot() != otherPerms.getSnapShot()) || (thisPerms.getFormat() != otherPerms.getFormat()) || (thisPerms.getReconfigure() != otherPerms.getReconfigure()) || (thisPerms.getMirrorPrimary() != otherPerms.getMirrorPrimary()) || (thisPerms.getMirrorSecondary() != otherPerms.getMirrorSecondary()) || (thisPerms.getCopySource() != otherPerms.getCopySource()) || (thisPerms.getCopyTarget() != otherPerms.getCopyTarget()) || (thisPerms.getReadable() != otherPerms.getReadable()) || (thisPerms.getWritable() != otherPerms.getWritable()))
			{
				return false;
			}

			return true;
		}

		public static bool isFeatureEnabled(StorageArrayInfo saInfo, int featureId)
		{
			int retFlag = 0;
			FeatureView featView = saInfo.getFeatureView(featureId);
			if (featView != null)
			{
				retFlag = featView.isEnabled() ? 1 : 0;
			}
			return retFlag != 0;
		}

		// IKVM-generated stubs (DO NOT EDIT, hand edits will be lost when the stubs are regenerated by IKVM!)

		int System.IComparable.CompareTo(object other)
		{
			return compareTo(other);
		}

		devmgr.versioned.symbol.VolumePerms VolumeInterface.getPerms()
		{
			return getPerms();
		}

		long VolumeInterface.getCapacity()
		{
			return getCapacity();
		}

		devmgr.versioned.symbol.RAIDLevel VolumeInterface.getRaidLevel()
		{
			return getRaidLevel();
		}

		protected VolumeInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}

}
