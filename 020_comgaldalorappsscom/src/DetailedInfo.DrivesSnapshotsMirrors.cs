/*
 * Writes the detailed-information text for storage-array faults involving drive groups, drives,
 * trays, ESMs, controllers, repositories, snapshots, mirrors and remote volumes. Each builder
 * looks up its component in m_StorageArrayInfo and then makes pairs of insert calls: a bold label
 * with the last argument false, followed by its value in m_Normal with true. When a lookup returns
 * null, some builders write an error line and others return without writing anything. Several
 * builders delegate to shared helpers such as buildDriveInfo, buildTrayInfo and
 * buildRepositoryInfo. They also read and write shared fields, including the volume-list strings,
 * m_OneArgument, m_TwoArguments and m_MirrorProxyInfo.
 */
using System;
using System.Text;

using ikvm.runtime;

using com.galdalor.apps.scom;

using devmgr.versioned.symbol;

using java.io;
using java.lang;

namespace com.galdalor.apps.scom 
{
	
	public partial class DetailedInfo
		: java.lang.Object
	{
		
		private void  buildDegradedStoragePoolInfo(FailureTypeEntry failure, VolumeGroupRef volumeGroupRef)
		{
			// If the group is not found, the output is only an error line with no line end, and
			// the failure reason is not written.
			VolumeGroupInfo groupInfo = m_StorageArrayInfo.getVolumeGroupInfoFor(volumeGroupRef);
			if (groupInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			insert("Drive group - ", m_Bold, 1, false);
			// The found info is cast to VolumeGroup and wrapped in a new VolumeGroupInfo to get
			// the label, and the same is done for the state string below.
			insert(new VolumeGroupInfo(((VolumeGroup) groupInfo)).getUserAssignedLabel(), m_Normal, 0, true);
			insert("Drive group statistics: ", m_Bold, 2, false);
			insert(new VolumeGroupInfo(((VolumeGroup) groupInfo)).getVolumeGroupStateString(groupInfo.getState().getValue()), m_Normal, 0, true);
			insert("Problem reason: ", m_Bold, 1, false);
			// Only the failure type codes 14 and 15 get their own reason text; any other code
			// prints "Unknown ".
			if (failure.getRecFailureType().getValue() == 14)
			{
				insert("Unrecoverable interupted write", m_Normal, 0, true);
			}
			else if (failure.getRecFailureType().getValue() == 15)
			{
				insert("Modification failure", m_Normal, 0, true);
			}
			else
			{
				insert("Unknown ", m_Normal, 0, true);
			}
		}
		
		
		/// <summary>
		/// Writes the reporting component, status, location and service position for a drive. For
		/// the failure types listed below, it also adds the ready-to-remove and RTR indicator
		/// state.
		/// </summary>
		private void  buildDriveInfo(DriveRef driveRef, int failureType)
		{
			DriveInfo driveInfo = m_StorageArrayInfo.getDriveInfoFor(driveRef);
			if (driveInfo == null)
			{
				insert("Exiting from buildDriveInfo because the driveInfo was not found.", m_Normal, 0, false);
				return;
			}
			insert("Component Reporting Error - ", m_Bold, 0, false);
			insert("Drive ", m_Normal, 0, true);
			insert("Status: ", m_Bold, 1, false);
			insert(getDriveStatusString(driveInfo), m_Normal, 0, true);
			insert("Location - ", m_Bold, 1, false);
			// The location is the tray string for the drive followed by a space and whatever
			// m_OneArgument[0] currently holds.
			insert(new System.Text.StringBuilder().Append(getTrayStringForRef(driveRef, 2)).Append(" ").Append(m_OneArgument[0]).ToString(), m_Normal, 0, false);
			// When the ProfileUtil tray check passes, the drawer location is appended after a
			// comma. Otherwise an empty insert ends the location line.
			if (ProfileUtil.isDriveInWembleyTray(driveInfo))
			{
				insert(", ", m_Normal, 0, false);
				insert(System.Convert.ToString(driveInfo.getDrawerLocation()), m_Normal, 0, true);
			}
			else
			{
				insert("", m_Normal, 0, true);
			}
			insert("Component requiring service ", m_Bold, 0, false);
			insert(System.String.Format("Drive at: {0} ", new object[]{driveInfo.getPositionName()}), m_Normal, 0, true);
			int type = failureType;
			// Only these failure type codes add the ready-to-remove lines. For example, a call
			// with 24 adds them, while 28 ends the drive section after the service line.
			if (type == 23 || type == 24 || type == 25 || type == 26 || type == 27 || type == 32 || type == 63 || type == 64 || type == 107 || type == 204 || type == 205 || type == 211 || type == 331 || type == 342 || type == 349 || type == 379 || type == 384 || type == 401 || type == 454 || type == 457)
			{
				insert("Ready to remove: ", m_Bold, 1, false);
				insert(getDriveReadyToRemove(driveRef), m_Normal, 0, false, true);
				// The empty insert ends the ready-to-remove line before the indicator label
				// starts.
				insert("", m_Normal, 0, true);
				insert("RTR indicator on: ", m_Bold, 1, false);
				insert(getDriveRTRIndicator(driveRef), m_Normal, 0, true);
			}
		}
		
		
		/// <summary>
		/// Writes the array label, RAID level, tray info, volumes and status for a volume group.
		/// For failure types 24, 454 and 457, the volumes are split into standard, primary and
		/// secondary lists.
		/// </summary>
		private void  buildVolumeGroupInfoForPFA(VolumeGroupRef volumeGroupRef, int failureType)
		{
			// These shared fields are reset here because the branch below reads them after
			// buildVolumeTypeLists runs. Without the reset, values from an earlier call could be
			// printed.
			m_StandardList = "";
			m_PrimaryList = "";
			m_SecondaryList = "";
			m_IsOnlyStandardVols = false;
			string volumeList = buildVolumeListString(volumeGroupRef);
			VolumeGroupInfo groupInfo = m_StorageArrayInfo.getVolumeGroupInfoFor(volumeGroupRef);
			if (groupInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			// The RAID level is shown as the raw numeric value of the level, converted to a
			// string.
			string raidLevel = System.Convert.ToString(groupInfo.getRaidLevel().getValue());
			string status = buildVolumeGroupStatusString(volumeGroupRef);
			insert("Array - ", m_Bold, 0, false);
			insert(getVolumeGroupLabelString(volumeGroupRef), m_Normal, 0, true);
			insert("RAID level: ", m_Bold, 1, false);
			insert(raidLevel, m_Normal, 0, true);
			insertVolumeGroupTrayInfo(volumeGroupRef);
			if (failureType == 24 || failureType == 454 || failureType == 457)
			{
				buildVolumeTypeLists(volumeGroupRef);
				// When m_IsOnlyStandardVols is set, the plain volume list is printed instead of
				// the split lists. Each of the three lists is printed only if its string is
				// non-empty.
				if (!m_IsOnlyStandardVols)
				{
					insert("Affected volumes - ", m_Bold, 1, true);
					if (m_StandardList.Length != 0)
					{
						insert("Standard", m_Bold, 2, false);
						insert(m_StandardList, m_Normal, 0, true);
					}
					if (m_PrimaryList.Length != 0)
					{
						insert("Primary", m_Bold, 2, false);
						insert(m_PrimaryList, m_Normal, 0, true);
					}
					if (m_SecondaryList.Length != 0)
					{
						insert("Secondary", m_Bold, 2, false);
						insert(m_SecondaryList, m_Normal, 0, true);
					}
				}
				else
				{
					insert("Volumes ", m_Bold, 1, false);
					insert(volumeList, m_Normal, 0, true);
				}
			}
			else
			{
				insert("Volumes ", m_Bold, 1, false);
				insert(volumeList, m_Normal, 0, true);
			}
			insert("Status: {0}", m_Bold, 2, false);
			insert(status, m_Normal, 0, true);
		}
		
		
		/// <summary>
		/// The three lost-redundancy builders first write the component section and then the
		/// working ESM channel number. This one writes a drive section, passing failureType through
		/// to buildDriveInfo.
		/// </summary>
		private void  buildLostDriveRedundancyInfo(DriveLostRedundancyFailure failure, int failureType)
		{
			buildDriveInfo(failure.getDriveLostRedundancy(), failureType);
			insert("Working ESM - ", m_Bold, 1, false);
			insert(java.lang.Integer.toString(failure.getWorkingChannel()), m_Normal, 0, true);
		}
		
		
		private void  buildLostTrayRedundancyInfo(TrayLostRedundancyFailure failure)
		{
			buildTrayInfo(failure.getTrayLostRedundancy());
			insert("Working ESM - ", m_Bold, 1, false);
			insert(java.lang.Integer.toString(failure.getWorkingChannel()), m_Normal, 0, true);
		}
		
		
		private void  buildLostEsmRedundancyInfo(EsmLostRedundancyFailure failure)
		{
			// The ESM section is built by buildComponentInfo with the fixed code 34 rather than
			// the caller's failure type.
			buildComponentInfo(failure.getEsmLostRedundancy(), 34);
			insert("Working ESM - ", m_Bold, 1, false);
			insert(java.lang.Integer.toString(failure.getWorkingChannel()), m_Normal, 0, true);
		}
		
		
		private void  buildTrayInfo(TrayRef trayRef)
		{
			TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef);
			if (trayInfo == null)
			{
				insert("Exiting from buildTrayInfo because the trayInfo was not found.", m_Normal, 0, false);
				return;
			}
			insert("Tray Label - ", m_Bold, 1, false);
			insert(buildTrayString(trayInfo), m_Normal, 0, true);
		}
		
		
		/// <summary>
		/// trayRef selects only the tray label line. The loop then lists every ESM returned by
		/// getEsmInfos, with its location and a version label.
		/// </summary>
		private void  buildTrayESMInfo(TrayRef trayRef, int failureType)
		{
			TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef);
			if (trayInfo == null)
			{
				// A missing tray returns silently, with no error line, unlike buildTrayInfo.
				return;
			}
			insert("Tray Label - {0}", m_Bold, 1, false);
			insert(buildTrayString(trayInfo), m_Normal, 0, true);
			EsmInfo[] esmInfos = m_StorageArrayInfo.getEsmInfos();
			for (int index = 0; index < esmInfos.Length; index++)
			{
				insert("Location - ", m_Bold, 2, false);
				// Only ESMs in slot 1 or 2 get a physical location string; an ESM in any other
				// slot is reported as location unknown.
				if (esmInfos[index].getPhysicalLocation().getSlot() == 1 || esmInfos[index].getPhysicalLocation().getSlot() == 2)
				{
					insert(new EsmInfo((devmgr.versioned.symbol.Esm) esmInfos[index]).getPhysicalLocationString(), m_Normal, 0, true);
				}
				else
				{
					insert("ESM location unknown ", m_Normal, 0, true);
				}
				insert("Version label", m_Bold, 3, false);
				// For failure type 120, the version shown is the factory-defaults version, or "not
				// applicable" when factory defaults are unsupported. Every other type shows the
				// software version.
				if (failureType == 120)
				{
					if (esmInfos[index].getFactoryDefaultsData().getIsSupported())
					{
						insert(new EsmInfo((devmgr.versioned.symbol.Esm) esmInfos[index]).getFactoryDefaultsVersionString(), m_Normal, 0, true);
					}
					else
					{
						insert("not applicable", m_Normal, 0, true);
					}
				}
				else
				{
					insert(esmInfos[index].getSoftwareVersion(), m_Normal, 0, true);
				}
			}
		}
		
		
		private void  buildChannelMiswireInfo(ControllerRef controllerRef)
		{
			ControllerInfo controllerInfo = m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			// The tray is found through the controller's physical location. A missing tray ends
			// the output silently after nothing has been written.
			TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(controllerInfo.getPhysicalLocation().getTrayRef());
			if (trayInfo == null)
			{
				return;
			}
			insert("Tray Label - {0}", m_Bold, 1, false);
			insert(buildTrayString(trayInfo), m_Normal, 0, true);
			// A tray type value of 3 gets a controller line, with slot names 1 and 2 placed into
			// the shared m_TwoArguments array before formatting. Any other tray type gets the
			// drive channel id string instead.
			if (trayInfo.getType().getValue() == 3)
			{
				insert("Controller", m_Bold, 1, false);
				m_TwoArguments[0] = ControllerInfo.getControllerSlotName(1);
				m_TwoArguments[1] = ControllerInfo.getControllerSlotName(2);
				insert(System.String.Format("AB", m_TwoArguments), m_Normal, 0, true);
			}
			else
			{
				string channelId = buildMiswireChannelIdString(controllerInfo);
				insert("Drive channel - ", m_Bold, 1, false);
				insert(channelId, m_Normal, 0, true);
			}
		}
		
		
		private void  buildRepositoryFullInfo(FullRepository repository)
		{
			buildRepositoryInfo(repository.getRepositoryVolume());
			// Policy value 2 prints failing the flashcopy volumes, and value 1 prints failing the
			// writes. Any other value adds no policy line after the repository section.
			int policy = repository.getFullPolicy().getValue();
			if (policy == 2)
			{
				insert("Full Repository Policy: ", m_Bold, 1, false);
				insert("Fail flashcopy volumes.", m_Normal, 0, true);
			}
			else if (policy == 1)
			{
				insert("Full Repository Policy: ", m_Bold, 1, false);
				insert("Fail flashcopy writes.", m_Normal, 0, true);
			}
		}
		
		
		/// <summary>
		/// Writes the repository's array and label, but only for volume type 0; any other type
		/// yields an error line.
		/// </summary>
		private void  buildRepositoryInfo(LegacyVolRef volumeRef)
		{
			object volume = m_StorageArrayInfo.getVolumeInfoFor(volumeRef);
			if (((VolumeInterface) volume).getVolumeType() == 0)
			{
				// Without role 7, the array label comes first and the display label fills the
				// repository label line. With role 7, the repository label shows "Missing tag" and
				// the display label goes on a "WWN: " line instead.
				if (!((VolumeInterface) volume).hasVolumeRole(7))
				{
					insert("Array - ", m_Bold, 0, false);
					insert(getVolumeGroupLabelString(((VolumeInfo) volume).getVolumeGroupRef()), m_Normal, 0, true);
					insert("Repository label - ", m_Bold, 1, false);
				}
				else
				{
					insert("Repository label - ", m_Bold, 1, false);
					insert("Missing tag", m_Normal, 0, true);
					insert("WWN: ", m_Bold, 2, false);
				}
				insert(((VolumeInterface) volume).getDisplayLabel(), m_Normal, 0, true);
			}
			else
			{
				insert("ERROR - Geting volume type.", m_Normal, 0, false);
			}
		}
		
		
		/// <summary>
		/// Writes the array, snapshot label and base volume for a failed snapshot, then the
		/// repository's array and label. baseGroupLabel carries the base volume's array label
		/// between the two halves.
		/// </summary>
		private void  buildSnapshotFailedInfo(SnapshotFailure failure)
		{
			string baseGroupLabel = null;
			SnapshotVolumeInfo snapshotInfo = m_StorageArrayInfo.getSnapshotVolumeInfoFor(failure.getSnapshotVolume());
			object baseVolume = snapshotInfo.getBaseVolumeInfo();
			if (baseVolume != null && ((VolumeInterface) baseVolume).getVolumeType() == 0)
			{
				if (!((VolumeInterface) baseVolume).hasVolumeRole(7))
				{
					baseGroupLabel = getVolumeGroupLabelString(((VolumeInfo) baseVolume).getVolumeGroupRef());
					insert("Array - ", m_Bold, 0, false);
					insert(baseGroupLabel, m_Normal, 0, true);
				}
				insert("Snapshot - ", m_Bold, 1, false);
				insert(snapshotInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert("Base volumes - ", m_Bold, 1, false);
				insert(((VolumeInterface) baseVolume).getDisplayLabel(), m_Normal, 0, true);
			}
			else
			{
				insert("buildFlashcopyFailedInfo was unable to find base logical disk information.", m_Normal, 0, false);
			}
			object repositoryVolume = m_StorageArrayInfo.getVolumeInfoFor(failure.getRepositoryVolume());
			if (repositoryVolume != null && ((VolumeInterface) repositoryVolume).getVolumeType() == 0)
			{
				if (!((VolumeInterface) repositoryVolume).hasVolumeRole(7))
				{
					string repositoryGroupLabel = getVolumeGroupLabelString(((VolumeInfo) repositoryVolume).getVolumeGroupRef());
					// The repository's array line is written only when it differs from the base's
					// array. For example, base in group A and repository in A prints one array
					// line, while a repository in B prints a second. If baseGroupLabel stayed
					// null, the comparison is false and the repository array is always printed.
					if (repositoryGroupLabel.Equals((object) baseGroupLabel) == false)
					{
						insert("Array - ", m_Bold, 0, false);
						insert(repositoryGroupLabel, m_Normal, 0, true);
					}
				}
				insert("Repository label - ", m_Bold, 1, false);
				insert(((VolumeInterface) repositoryVolume).getDisplayLabel(), m_Normal, 0, true);
			}
		}
		
		
		/// <summary>
		/// Builds the same two-part section as buildSnapshotFailedInfo, but starts from a
		/// SnapshotRef. It lists the base volume before the snapshot and adds the snapshot's status
		/// string.
		/// </summary>
		public virtual void  buildSnapshotInfo(SnapshotRef snapshotRef)
		{
			string baseGroupLabel = null;
			SnapshotVolumeInfo snapshotInfo = m_StorageArrayInfo.getSnapshotVolumeInfoFor(snapshotRef);
			object baseVolume = snapshotInfo.getBaseVolumeInfo();
			if (baseVolume != null && ((VolumeInterface) baseVolume).getVolumeType() == 0)
			{
				if (!((VolumeInterface) baseVolume).hasVolumeRole(7))
				{
					baseGroupLabel = getVolumeGroupLabelString(((VolumeInfo) baseVolume).getVolumeGroupRef());
					insert("Array - ", m_Bold, 0, false);
					insert(baseGroupLabel, m_Normal, 0, true);
				}
				insert("Base volumes - ", m_Bold, 1, false);
				insert(((VolumeInterface) baseVolume).getDisplayLabel(), m_Normal, 0, true);
				insert("Snapshot - ", m_Bold, 2, false);
				insert(snapshotInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert("Status: {0}", m_Bold, 2, false);
				insert(snapshotInfo.getStatusString(), m_Normal, 0, true);
			}
			else
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
			}
			// The repository is found through the snapshot info rather than through a failure
			// record. A missing or non-type-0 repository adds nothing.
			object repositoryVolume = m_StorageArrayInfo.getVolumeInfoFor(snapshotInfo.getRepositoryVolume());
			if (repositoryVolume != null && ((VolumeInterface) repositoryVolume).getVolumeType() == 0)
			{
				if (!((VolumeInterface) repositoryVolume).hasVolumeRole(7))
				{
					string repositoryGroupLabel = getVolumeGroupLabelString(((VolumeInfo) repositoryVolume).getVolumeGroupRef());
					if (repositoryGroupLabel.Equals((object) baseGroupLabel) == false)
					{
						insert("Array - ", m_Bold, 0, false);
						insert(repositoryGroupLabel, m_Normal, 0, true);
					}
				}
				insert("Repository label - ", m_Bold, 1, false);
				insert(((VolumeInterface) repositoryVolume).getDisplayLabel(), m_Normal, 0, true);
			}
		}
		
		
		private void  buildMirrorFeatureInfo(FeatureState featureState)
		{
			insert("Feature state: ", m_Bold, 0, false);
			// The checks run in order: a non-compliant feature reports unlicensed whatever its
			// enabled flag. A compliant but disabled feature reports exceeded or disabled
			// according to its limits. A compliant and enabled feature reports "exceeded".
			if (featureState.getIsCompliant() == false)
			{
				insert("unlicenced", m_Normal, 0, true);
			}
			else if (featureState.getIsEnabled() == false)
			{
				if (featureState.getIsWithinLimits() == false)
				{
					insert("mirror feature exceeded.", m_Normal, 0, true);
				}
				else
				{
					insert("disabled", m_Normal, 0, true);
				}
			}
			else
			{
				insert("exceeded", m_Normal, 0, true);
			}
			insert("Maximum mirrors allowed -  ", m_Bold, 0, false);
			insert(System.Convert.ToString(m_StorageArrayInfo.getFeatureParameters().getMaxMirrors()), m_Normal, 0, true);
			insert("Mirrors used - ", m_Bold, 0, false);
			// Mirrors used is the length of the array of mirror proxy volume infos, not a stored
			// counter.
			insert(System.Convert.ToString(m_StorageArrayInfo.getMirrorProxyVolumeInfos().Length), m_Normal, 0, true);
		}
		
		
		private void  buildMirrorMetadataFailedInfo(MetadataOffline metadataOffline)
		{
			MetadataVolumeInfo metadataInfo = m_StorageArrayInfo.getMetadataVolumeInfoFor(metadataOffline.getMetadataVolume());
			// The label shown under the repository WWN heading is the display label of the
			// metadata volume's associated volume.
			VolumeInterface associatedVolume = metadataInfo.getAssociatedVolumeInfo();
			insert("Mirror repository WWN - ", m_Bold, 1, false);
			insert(associatedVolume.getDisplayLabel(), m_Normal, 0, true);
		}
		
		
		private void  getMirrorPrimaryConflictInfo(DualMirrorPrimary conflict)
		{
			// This and the next two handlers overwrite the shared m_MirrorProxyInfo with the
			// mirror's proxy info, then pass its base volume and local role on. The conflict
			// handlers use buildMirrorRoleDetails and the unsynchronized handler uses
			// buildMirrorDetails.
			m_MirrorProxyInfo = m_StorageArrayInfo.getMirrorProxyVolumeInfoFor(conflict.getMirrorVolume());
			object baseVolume = m_MirrorProxyInfo.getBaseVolumeInfo();
			MirrorProxyRole localRole = m_MirrorProxyInfo.getLocalRole();
			buildMirrorRoleDetails(baseVolume, localRole);
		}
		
		
		private void  getMirrorSecondaryConflictInfo(DualMirrorSecondary conflict)
		{
			m_MirrorProxyInfo = m_StorageArrayInfo.getMirrorProxyVolumeInfoFor(conflict.getMirrorVolume());
			object baseVolume = m_MirrorProxyInfo.getBaseVolumeInfo();
			MirrorProxyRole localRole = m_MirrorProxyInfo.getLocalRole();
			buildMirrorRoleDetails(baseVolume, localRole);
		}
		
		
		private void  getMirrorUnsynchFailedInfo(MirrorUnsynchronized failure)
		{
			m_MirrorProxyInfo = m_StorageArrayInfo.getMirrorProxyVolumeInfoFor(failure.getMirrorVolume());
			object baseVolume = m_MirrorProxyInfo.getBaseVolumeInfo();
			MirrorProxyRole localRole = m_MirrorProxyInfo.getLocalRole();
			buildMirrorDetails(baseVolume, localRole);
		}
		
		
		private void  getRemoteNoLUNInfo(RemoteVolNoLUN failure)
		{
			// The four remote-volume handlers differ only in their failure type. Each looks up the
			// remote volume info and hands it to buildRemoteVolErrorInfo.
			RemoteVolumeInfo remoteInfo = m_StorageArrayInfo.getRemoteVolumeInfoFor(failure.getRemoteVolume());
			buildRemoteVolErrorInfo(remoteInfo);
		}
		
		
		private void  getRemoteNoArrayInfo(RemoteVolNoArray failure)
		{
			RemoteVolumeInfo remoteInfo = m_StorageArrayInfo.getRemoteVolumeInfoFor(failure.getRemoteVolume());
			buildRemoteVolErrorInfo(remoteInfo);
		}
		
		
		private void  getRemoteNoFabricInfo(RemoteVolNoFabric failure)
		{
			RemoteVolumeInfo remoteInfo = m_StorageArrayInfo.getRemoteVolumeInfoFor(failure.getRemoteVolume());
			buildRemoteVolErrorInfo(remoteInfo);
		}
		
		
		private void  getRemoteVolWWNChangeFailedInfo(RemoteVolWWNChangeFailed failure)
		{
			RemoteVolumeInfo remoteInfo = m_StorageArrayInfo.getRemoteVolumeInfoFor(failure.getRemoteVolume());
			buildRemoteVolErrorInfo(remoteInfo);
		}
	}
}
