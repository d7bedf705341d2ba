/*
 * Builds the detailed-information text for storage alerts about premium features, snapshot groups,
 * views and images, asynchronous mirror groups and their members, volume groups, disk pools and
 * thin volumes. Each build method resolves the reference it is given to a current info object
 * through the shared m_StorageArrayInfo, then emits labelled lines by calling insert in display
 * order. Labels use the m_Bold style and values use m_Normal. A label is inserted with false as
 * the last argument and its value with true. Methods that take an infoId share a common header and
 * use a switch to add id-specific lines, so an unlisted id adds no id-specific lines.
 */
using System;
using devmgr.versioned.symbol;
using java.lang;
using java.text;


namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{
		/// <summary>
		/// The header is inserted before any lookup, so it always appears. The method reaches the
		/// feature view in two steps, from the reference to the feature state and from there to its
		/// numeric feature id. If either lookup returns null, a single "Not Available" value is
		/// written and no expiry line appears.
		/// </summary>
		private void  buildLicenseExpirationInfo(devmgr.versioned.symbol.FeatureRef featureRef)
		{
			insert("Premium feature: ", m_Bold, 1, false);
			
			StorageArrayInfo saInfo = m_StorageArrayInfo;
			
			// The state is needed only for its feature id, which is the key that the id-based
			// getFeatureView overload expects.
			devmgr.versioned.symbol.FeatureState featureState = saInfo.getFeatureState(featureRef);
			if (featureState != null)
			{
				FeatureView featureView = saInfo.getFeatureView(featureState.getFeatureId().getValue());
			
				if (featureView != null)
				{
					insert(featureView.getDescription(), m_Normal, 0, true);
					insert("Trial expires: ", m_Bold, 2, false);
					// The SHORT date style uses the JVM default locale. java.util.Date(long) reads
					// the expiration time as milliseconds since the epoch.
					java.text.DateFormat dateFormat = java.text.DateFormat.getDateInstance(java.text.DateFormat.SHORT);
					insert(dateFormat.format(new java.util.Date(featureView.getExpirationTime())), m_Normal, 0, true);
				}
				else 
				    insert("Not Available", m_Normal, 0, true);		
			
			}
			else
			    insert("Not Available", m_Normal, 0, true);
		}
		
		
		/// <summary>
		/// Unlike buildLicenseExpirationInfo, this method looks the view up directly by reference.
		/// A null view still produces every line: the description becomes "Unknown " and the status
		/// becomes "Not Available".
		/// </summary>
		private void  buildFeatureNotCompliantInfo(devmgr.versioned.symbol.FeatureRef featureRef)
		{
			StorageArrayInfo saInfo = m_StorageArrayInfo;
			FeatureView featureView = saInfo.getFeatureView(featureRef);
			insert("Premium feature: ", m_Bold, 1, false);
			insert((featureView == null) ? "Unknown " : featureView.getDescription(), m_Normal, 0, true);

			// appendStatusText writes into a buffer supplied by the caller. That is why the status
			// is collected in a StringBuilder and then inserted as one value.
			java.lang.StringBuilder sb = new java.lang.StringBuilder();
			if (featureView != null)
			{
				ConfigUtilities.appendStatusText(featureView, sb);
			}
			else
			{
				sb.append("Not Available");
			}

			insert("Status: ", m_Bold, 2, false);
			insert(sb.toString(), m_Normal, 0, true);
		
			// The feature view is passed on unchanged, including when it is null.
			insertFeatureLimits(featureView);
		}

		/// <summary>
		/// The group is looked up once and reused by every case. Each case starts with the base
		/// volume line. The cases differ in the group label, the status line and the trailing
		/// details. An id that is not listed falls to default and writes nothing at all.
		/// </summary>
		private void  buildPiTGroupInfo(int infoId, devmgr.versioned.symbol.PITGroupRef pITGroupRef)
		{
			PITGroupInfo pITGroupInfo = m_StorageArrayInfo.getPITGroupInfoFor(pITGroupRef);
			switch (infoId)
			{
				case 404: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITGroupInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					// Consistency groups and plain snapshot groups are labelled differently, but
					// the group's own label follows in both cases.
					if (pITGroupInfo.getConsistencyGroup())
					{
						insert("Consistency group: ", m_Bold, 1, false);
					}
					else
					{
						insert("Snapshot group: ", m_Bold, 1, false);
					}
					insert(pITGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert("Affected snapshot image: ", m_Bold, 2, false);
					// Only images flagged as rollback sources are printed. Each match prints its
					// timestamp and then the group's status, not the image's own status. If no
					// image is flagged, the label is left with no value after it.
					PITInfo[] pITInfos = pITGroupInfo.getAssociatedPITInfos();
					System.Int32 sizePITInfos = pITInfos.Length;
					for (System.Int32 index = 0; index < sizePITInfos; index++)
					{
						PITInfo pITInfo = pITInfos[index]; if (pITInfo.getIsRollbackSource())
						{
							insert(pITInfo.getPitTimestampString(), m_Normal, 0, true);
							insert(MessageFormat.format("Status: {0}", new System.Object[]{pITGroupInfo.getStatusString()}), m_Normal, 0, true);
						}
					}
					break;
				
				case 409: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITGroupInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					if (pITGroupInfo.getConsistencyGroup())
					{
						insert("Member Volume: ", m_Bold, 1, false);
					}
					else
					{
						insert("Snapshot group: ", m_Bold, 1, false);
					}
					insert(pITGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert(MessageFormat.format("Status: {0}", new System.Object[]{pITGroupInfo.getStatusString()}), m_Normal, 0, true);
					insert("Associated repository volumes: ", m_Bold, 2, false);
					// The repository labels are joined with bold ", " separators, and the last
					// label is followed by an empty true insert that closes the line. For example,
					// three repositories A, B and C produce "A, B, C". An empty array writes
					// nothing after the label.
					for (System.Int32 index = 0; index < pITGroupInfo.getConcatVolumeInfo().getRepositoryVolumeInfos().Length; index++)
					{
						insert(pITGroupInfo.getConcatVolumeInfo().getRepositoryVolumeInfos()[index].getDisplayLabel(), m_Normal, 0, false);
						if (index != pITGroupInfo.getConcatVolumeInfo().getRepositoryVolumeInfos().Length - 1)
						{
							insert(", ", m_Bold, 0, false);
						}
						else
						{
							insert("", m_Normal, 0, true);
						}
					}
					insert("Affected snapshot images: ", m_Bold, 2, false);
					// Only the number of associated images is shown here, not their timestamps,
					// and it is inserted with false.
					insert(System.Convert.ToString(pITGroupInfo.getAssociatedPITInfos().Length), m_Normal, 0, false);
					break;
				
				case 427: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITGroupInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					insert("Snapshot group: ", m_Bold, 1, false);
					insert(pITGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert(MessageFormat.format("Status: {0}", new System.Object[]{pITGroupInfo.getStatusString()}), m_Normal, 0, true);
					break;
				
				case 405: 
				case 407: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITGroupInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					if (pITGroupInfo.getConsistencyGroup())
					{
						insert("Member Volume: ", m_Bold, 1, false);
					}
					else
					{
						insert("Snapshot group: ", m_Bold, 1, false);
					}
					insert(pITGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert(MessageFormat.format("Status: {0}", new System.Object[]{pITGroupInfo.getStatusString()}), m_Normal, 0, true);
					insert("Repository alert threshold: ", m_Bold, 2, false);
					// MessageFormat renders the Integer and appends "% ", so a threshold of 80
					// shows as "80% ".
					insert(MessageFormat.format("{0}% ", new System.Object[]{Integer.valueOf(pITGroupInfo.getFullWarnThreshold())}), m_Normal, 0, true);
					break;
				
				default: 
					break;
				
			}
		}
		
		/// <summary>
		/// Ids 406 and 408 share one layout that ends with the repository threshold. Id 410 ends
		/// with the view's base snapshot image instead. Other ids write nothing.
		/// </summary>
		private void  buildPiTViewInfo(int infoId, devmgr.versioned.symbol.PITViewRef piTViewRef)
		{
			PITViewInfo pITViewInfo = m_StorageArrayInfo.getPITViewFor(piTViewRef);
			switch (infoId)
			{
				case 406: 
				case 408: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITViewInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					insert("Snapshot volume: ", m_Bold, 1, false);
					insert(pITViewInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert("Status: {0}", m_Bold, 2, false);
					insert(pITViewInfo.getStatusString(), m_Normal, 0, true);
					insert("Repository alert threshold: ", m_Bold, 2, false);
					insert(MessageFormat.format("{0}% ", new System.Object[]{Integer.valueOf(pITViewInfo.getFullWarnThreshold())}), m_Normal, 0, true);
					break;
				case 410: 
					insert("Base volumes - ", m_Bold, 1, false);
					insert(pITViewInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					insert("Snapshot volume: ", m_Bold, 1, false);
					insert(pITViewInfo.getUserAssignedLabel(), m_Normal, 0, true);
					insert("Status: {0}", m_Bold, 2, false);
					insert(pITViewInfo.getStatusString(), m_Normal, 0, true);
					insert("Affected snapshot image: ", m_Bold, 2, false);

					// A view with no base image leaves the "Affected snapshot image" label without
					// a value.
					if (pITViewInfo.getBasePITInfo() != null)
						insert(pITViewInfo.getBasePITInfo().getPitTimestampString(), m_Normal, 0, false);
					break;
				
				default: 
					break;
				
			}
		}
		
		
		/// <summary>
		/// The group label is chosen from the image's parent group, consistency group or snapshot
		/// group, before the image timestamp and status are printed.
		/// </summary>
		private void  buildPiTImageInfo(devmgr.versioned.symbol.PITRef piTRef)
		{
			PITInfo pITInfo = m_StorageArrayInfo.getPITInfoFor(piTRef);
			insert("Base volumes - ", m_Bold, 1, false);
			insert(pITInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
			if (pITInfo.getPITGroupInfo().getConsistencyGroup())
			{
				insert("Consistency group: ", m_Bold, 1, false);
			}
			else
			{
				insert("Snapshot group: ", m_Bold, 1, false);
			}
			insert(pITInfo.getPITGroupInfo().getUserAssignedLabel(), m_Normal, 0, true);
			insert("Affected snapshot image: ", m_Bold, 2, false);
			insert(pITInfo.getPitTimestampString(), m_Normal, 0, true);
			insert("Status: {0}", m_Bold, 3, false);
			insert(pITInfo.getStatusString(), m_Normal, 0, true);
		}
		
		/// <summary>
		/// The mirror group is resolved from the fault indication. The remote array, group name and
		/// status are always written, and the switch then adds a threshold line for ids 412 and
		/// 414.
		/// </summary>
		private void  buildAsyncMirrorGroupFaultIndicationInfo(int infoId, devmgr.versioned.symbol.AsyncMirrorGroupFaultIndication asyncMirrorGroupRef)
		{
			AsyncMirrorGroupInfo asyncMirrorGroupInfo = m_StorageArrayInfo.getAsyncMirrorGroupInfoFor(asyncMirrorGroupRef.getMirrorGroup());
			insert("Remote storage array:  ", m_Bold, 0, false);
			insert(getRemoteArrayName(asyncMirrorGroupInfo), m_Normal, 0, true);
			insert("Asynchronous mirror group:  ", m_Bold, 1, false);
			insert(asyncMirrorGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
			insert("Status: {0}", m_Bold, 2, false);
			insert(asyncMirrorGroupInfo.getStatusString(), m_Normal, 0, true);
			// The sync interval is read once, and both threshold cases test it.
			int incrementalUpdateInterval = asyncMirrorGroupInfo.getSyncIntervalMinutes();
			switch (infoId)
			{
				
				case 412:  
					System.String thresholdString;
					// A zero interval is shown as "disabled" without reading the threshold. Any
					// other interval has its recovery-point threshold in minutes converted to
					// display text by DateTimeUtils.getTime.
					if (incrementalUpdateInterval == 0)
					{
						thresholdString = "disabled";
					}
					else
					{
						thresholdString = com.galdalor.apps.scom.DateTimeUtils.getTime(asyncMirrorGroupInfo.getRecoveryPointAgeAlertThresholdMinutes());
					}
					insert("Recovery point warning threshold:  ", m_Bold, 2, false);
					insert(thresholdString, m_Normal, 0, true);
					break;
				
				case 414: 
					System.String iuThresholdString;
					if (incrementalUpdateInterval == 0)
					{
						iuThresholdString = "disabled";
					}
					else
					{
						// This case follows the same rule as 412, but it formats the
						// synchronization-completion threshold.
						iuThresholdString = com.galdalor.apps.scom.DateTimeUtils.getTime(asyncMirrorGroupInfo.getSyncCompletionTimeAlertThresholdMinutes());
					}
					insert("Synchronization warning threshold:  ", m_Bold, 2, false);
					insert(iuThresholdString, m_Normal, 0, true);
					break;
				
				default: 
					break;
				
			}
		}

		/// <summary>
		/// The remote array and group name come from the member's parent group. The
		/// AsyncMirrorGroupMirrorMemberInfo wrapper is built once and supplies the status string
		/// that every case prints.
		/// </summary>
		private void buildAsyncMirrorGroupMemberInfo(int infoId, devmgr.versioned.symbol.AsyncMirrorGroupMemberRef asyncMirrorGroupMemberRef)
		{
			AsyncMirrorGroupMemberInfo asyncMirrorGroupMemberInfo = m_StorageArrayInfo.getAsyncMirrorGroupMemberInfoFor(asyncMirrorGroupMemberRef);
			insert("Remote storage array:  ", m_Bold, 0, false);
			insert(getRemoteArrayName(asyncMirrorGroupMemberInfo.getAsyncMirrorGroupInfo()), m_Normal, 0, true);
			insert("Asynchronous mirror group:  ", m_Bold, 1, false);
			insert(asyncMirrorGroupMemberInfo.getAsyncMirrorGroupInfo().getUserAssignedLabel(), m_Normal, 0, true);
			AsyncMirrorGroupMirrorMemberInfo mirrorMemberInfo = new AsyncMirrorGroupMirrorMemberInfo(asyncMirrorGroupMemberInfo);
			switch (infoId)
			{
				
				case 413: 
					insert("Mirrored pair (primary/secondary):  ", m_Bold, 2, false);
					// Case 413 shows the primary/secondary pair text, while cases 419 and 432 show
					// only the member's base volume label.
					insert(getPrimaryAndSecondaryVolumeDetailsForMirror(asyncMirrorGroupMemberInfo), m_Normal, 0, true);
					insert("Status: {0}", m_Bold, 3, false);
					insert(mirrorMemberInfo.getStatusString(), m_Normal, 0, true);
					break;
				
				case 419: 
					insert("Mirrored volume:  ", m_Bold, 2, false);
					insert(asyncMirrorGroupMemberInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					insert("Status: {0}", m_Bold, 3, false);
					insert(mirrorMemberInfo.getStatusString(), m_Normal, 0, true);
					break;
				
				case 432: 
					insert("Mirrored volume:  ", m_Bold, 2, false);
					insert(asyncMirrorGroupMemberInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
					insert("Status: {0}", m_Bold, 3, false);
					insert(mirrorMemberInfo.getStatusString(), m_Normal, 0, true);
					insert("Remaining unsynchronized data:  ", m_Bold, 3, false);
					// The remaining-data value is a fixed string and is not read from the member.
					System.String dataString = "not applicable";
					insert(dataString, m_Normal, 0, true);
					break;
				
				default: 
					break;
				
			}
		}
		
		/// <summary>
		/// The common lines include the member's status, so the switch only appends one threshold
		/// or progress line.
		/// </summary>
		private void  buildAsyncMirrorGroupMemberFaultIndicationInfo(int infoId, devmgr.versioned.symbol.AsyncMirrorGroupMemberFaultIndication asyncMirrorGroupMemberRef)
		{
			AsyncMirrorGroupMemberInfo asyncMirrorGroupMemberInfo = m_StorageArrayInfo.getAsyncMirrorGroupMemberInfoFor(asyncMirrorGroupMemberRef.getMirrorMember());
			// percentMessage is a .NET composite format used with String.Format, not
			// MessageFormat, so 45 renders as "45 % " with a space before the sign.
			System.String percentMessage = "{0} % ";
			insert("Remote storage array:  ", m_Bold, 0, false);
			insert(getRemoteArrayName(asyncMirrorGroupMemberInfo.getAsyncMirrorGroupInfo()), m_Normal, 0, true);
			insert("Asynchronous mirror group:  ", m_Bold, 1, false);
			insert(asyncMirrorGroupMemberInfo.getAsyncMirrorGroupInfo().getUserAssignedLabel(), m_Normal, 0, true);
			insert("Mirrored volume:  ", m_Bold, 2, false);
			insert(asyncMirrorGroupMemberInfo.getBaseVolumeInfo().getUserAssignedLabel(), m_Normal, 0, true);
			AsyncMirrorGroupMirrorMemberInfo mirrorMemberInfo = new AsyncMirrorGroupMirrorMemberInfo(asyncMirrorGroupMemberInfo);
			insert("Status: {0}", m_Bold, 3, false);
			insert(mirrorMemberInfo.getStatusString(), m_Normal, 0, true);
			switch (infoId)
			{
				
				case 415: 
					insert("Repository warning threshold:  ", m_Bold, 3, false);
					// The repository warning threshold is taken from the member's parent group
					// through the wrapper, not from the member itself.
					System.String amdPWarnMessage = System.String.Format(percentMessage, new System.Object[]{mirrorMemberInfo.getAsyncMirrorGroupInfo().getRepositoryUtilizationWarnThreshold()});
					insert(amdPWarnMessage, m_Normal, 0, true);
					break;
				
				case 435:  
					insert("Synchronization completed:  ", m_Bold, 3, false);
					// The completion percentage comes from the fault indication passed in, not
					// from the member info looked up above. It is cast to int before formatting.
					System.String percentMessageString = System.String.Format(percentMessage, new System.Object[]{((int) asyncMirrorGroupMemberRef.getPercentComplete())});
					insert(percentMessageString, m_Normal, 0, true);
					break;

				default: 
					break;				
			}
		}
		
		/// <summary>
		/// The group header and status are always written. Ids 447, 420, 433 and 446 all produce
		/// the same affected-pairs line, and 416 prints the local role instead. Other ids add
		/// nothing after the status.
		/// </summary>
		private void  buildAsyncMirrorGroupInfo(int infoId, devmgr.versioned.symbol.AsyncMirrorGroupRef asyncMirrorGroupRef)
		{
			AsyncMirrorGroupInfo asyncMirrorGroupInfo = m_StorageArrayInfo.getAsyncMirrorGroupInfoFor(asyncMirrorGroupRef);
			insert("Remote storage array:  ", m_Bold, 0, false);
			insert(getRemoteArrayName(asyncMirrorGroupInfo), m_Normal, 0, true);
			insert("Asynchronous mirror group:  ", m_Bold, 1, false);
			insert(asyncMirrorGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
			insert("Status: {0}", m_Bold, 2, false);
			insert(asyncMirrorGroupInfo.getStatusString(), m_Normal, 0, true);
			switch (infoId)
			{
				
				case 447: 
					insert("Affected mirrored pairs (primary/secondary):  ", m_Bold, 2, false);
					insert(getPrimaryAndSecondaryVolumeDetails(asyncMirrorGroupInfo), m_Normal, 0, true);
					break;
				
				case 420: 
					insert("Affected mirrored pairs (primary/secondary):  ", m_Bold, 2, false);
					insert(getPrimaryAndSecondaryVolumeDetails(asyncMirrorGroupInfo), m_Normal, 0, true);
					break;
				
				case 433: 
				case 446: 
					insert("Affected mirrored pairs (primary/secondary):  ", m_Bold, 2, false);
					insert(getPrimaryAndSecondaryVolumeDetails(asyncMirrorGroupInfo), m_Normal, 0, true);
					break;
				
				case 416: 
					insert("Role conflict: ", m_Bold, 2, false);
					insert(asyncMirrorGroupInfo.getLocalRoleString(), m_Normal, 0, true);
					break;
				
				default: 
					break;
				
			}
		}

		/// <summary>
		/// Both flags start at 0, so any security type other than enabled or capable prints "No"
		/// twice. Enabled implies capable, so it sets both flags to 1.
		/// </summary>
		private void  buildIncompatibleVolumeGroupInfo(devmgr.versioned.symbol.VolumeGroupRef ocVgRef)
		{
			int isSecureCapable = 0;
			int isSecureEnabled = 0;
			
			VolumeGroupInfo vgInfo = m_StorageArrayInfo.getVolumeGroupInfoFor(ocVgRef);
			// The disk-pool flag only chooses whether the object is introduced as "Disk pool" or
			// "Volume group".
			int isDiskPool = vgInfo.isDiskPool()?1:0;
			insert("Affected object:  ", m_Bold, 1, false);

			if (isDiskPool == 1)
			{
			    insert(MessageFormat.format("Disk pool {0} ", new System.Object[]{vgInfo.getUserAssignedLabel()}), m_Normal, 0, true);
			}
			else
			{
			    insert(MessageFormat.format("Volume group {0} ", new System.Object[]{vgInfo.getUserAssignedLabel()}), m_Normal, 0, true);
			}

			// The enum values are compared through their byte values, which is why the constant's
			// value is cast to byte.
			if (vgInfo.getSecurityType().getValue() == (byte) SecurityType.enabled.getValue())
			{
				isSecureCapable = 1;
				isSecureEnabled = 1;
			}
			else if (vgInfo.getSecurityType().getValue() == (byte) SecurityType.capable.getValue())
			{
				isSecureCapable = 1;
				isSecureEnabled = 0;
			}
			insert("Secure-Capable:  ", m_Bold, 2, false);
			insert(isSecureCapable == 0?"No":"Yes", m_Normal, 0, true);
			insert("Secure-Enabled:  ", m_Bold, 2, false);
			insert(isSecureEnabled == 0?"No":"Yes", m_Normal, 0, true);
		}
		
		/// <summary>
		/// A missing volume group writes one error line and returns before any other output. Id 424
		/// skips the status line and both capacity lines but keeps the two reserve drive counts.
		/// Ids 425 and 426 add one alert threshold line each.
		/// </summary>
		private void  buildDiskPoolInfo(int infoId, devmgr.versioned.symbol.VolumeGroupRef vgRef)
		{        
			VolumeGroupInfo vgInfo = m_StorageArrayInfo.getVolumeGroupInfoFor(vgRef);			            

		    if (vgInfo == null)
			{
			    insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
			    return ;
			}
			
			insert("Disk pool: ", m_Bold, 1, false);
			insert(vgInfo.getUserAssignedLabel(), m_Normal, 0, true);
			if (infoId != 424)
			{
			    insert(MessageFormat.format("Status: {0}", new System.Object[]{vgInfo.getVolumeGroupStateString(m_StorageArrayInfo)}), m_Normal, 0, true);
			}

			// The reserve counts and thresholds all come from the pool data nested in the volume
			// group data.
			DiskPoolData diskPool = vgInfo.getVolumeGroupData().getDiskPoolData();
			insert("Required reserve drive count:  ", m_Bold, 2, false);
			
			insert(System.Convert.ToString(diskPool.getReconstructionReservedDriveCount()), m_Normal, 0, true);

			insert("Current reserve drive count:  ", m_Bold, 2, false);
			insert(System.Convert.ToString(diskPool.getReconstructionReservedDriveCountCurrent()), m_Normal, 0, true);

			if (infoId != 424)
			{
				long poolUsedCapacity = VolumeUtils.calculateVolumeGroupUsedCapacity(m_StorageArrayInfo, vgInfo);
				// The used percentage is computed once and feeds both the used line and the
				// derived free percentage.
				int percentCapacityUtilization = DiskPoolUtils.calculatePercentFull(m_StorageArrayInfo, vgInfo);
				insert("Used capacity:  ", m_Bold, 2, false);
				insert(MessageFormat.format("{0} ({1}%) ", new System.Object[]{DisplayCapacity.format((double) poolUsedCapacity, true), Integer.valueOf(percentCapacityUtilization)}), m_Normal, 0, true);
				long poolFreeCapacity = VolumeUtils.calculateVolumeGroupFreeCapacity(m_StorageArrayInfo, vgInfo);
				insert("Free capacity:  ", m_Bold, 2, false);
				// The free percentage is not computed from poolFreeCapacity. It is
				// DATA_RATE_ONE_HUNDRED_MB minus the used percentage. The capacities are cast to
				// double for DisplayCapacity.format.
				insert(MessageFormat.format("{0} ({1}%) ", new System.Object[]{DisplayCapacity.format((double) poolFreeCapacity, true), Integer.valueOf(DATA_RATE_ONE_HUNDRED_MB - percentCapacityUtilization)}), m_Normal, 0, true);
			}
			
			switch (infoId)
			{
				
				case 425: 
					insert("Warning alert threshold:  ", m_Bold, 2, false);
					insert(MessageFormat.format("{0}% ", new System.Object[]{Integer.valueOf(diskPool.getPoolUtilizationWarningThreshold())}), m_Normal, 0, true);
					break;
				
				case 426:
					insert("Critical alert threshold:  ", m_Bold, 2, false);
					insert(MessageFormat.format("{0}% ", new System.Object[]{Integer.valueOf(diskPool.getPoolUtilizationCriticalThreshold())}), m_Normal, 0, true);
					break;
				
				default: 
					break;				
			}			
		}
		
		/// <summary>
		/// The group is looked up by reference, and the status is formatted into the value line
		/// directly instead of using a separate bold label.
		/// </summary>
		private void  buildPiTConsistencyGroupInfo(devmgr.versioned.symbol.PITConsistencyGroupRef piTConsistencyGroupRef)
		{
			PITConsistencyGroupInfo piTConsistencyGroupInfo = m_StorageArrayInfo.getPITConsistencyGroupInfoFor(piTConsistencyGroupRef);
			insert("Consistency group: ", m_Bold, 1, false);
			insert(piTConsistencyGroupInfo.getUserAssignedLabel(), m_Normal, 0, true);
			insert(MessageFormat.format("Status: {0}", new System.Object[]{piTConsistencyGroupInfo.getStatusString()}), m_Normal, 0, true);
		}

		/// <summary>
		/// A missing thin volume writes one error line and returns before any other output.
		/// Otherwise the pool, the volume and a status built by buildThinVolumeStatusString are
		/// shown, and the growth alert threshold is added only when isRepositoryAlert is true.
		/// </summary>
		private void buildThinVolumeInfo(devmgr.versioned.symbol.ThinVolumeRef thinVolumeRef, bool isExpandFailure, bool isRepositoryAlert)
		{
			int isRepositoryAlertInt = isRepositoryAlert ? 1 : 0;

			ThinVolumeInfo thinVolumeInfo = m_StorageArrayInfo.getThinVolumeInfoFor(thinVolumeRef);

			if (thinVolumeInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}

			insert("Disk pool: ", m_Bold, 1, false);
			// The pool label is read from the volume group that owns the thin volume.
			insert(thinVolumeInfo.getVolumeGroupInfo().getUserAssignedLabel(), m_Normal, 0, true);
			insert("Thin Volume:  ", m_Bold, 1, false);
			insert(thinVolumeInfo.getUserAssignedLabel(), m_Normal, 0, true);
			insert(MessageFormat.format("Status: {0}", new System.Object[] { buildThinVolumeStatusString(thinVolumeInfo.getThinStatus()) }), m_Normal, 0, true);

			if (isRepositoryAlertInt != 0)
			{
				insert("Repository alert threshold: ", m_Bold, 2, false);
				// The growth alert threshold is rendered the same way as the other percentages, so
				// 85 shows as "85% ".
				insert(MessageFormat.format("{0}% ", new System.Object[] { Integer.valueOf(thinVolumeInfo.getGrowthAlertThreshold()) }), m_Normal, 0, true);
			}
		}
	}
}
