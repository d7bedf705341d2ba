/*
 * Builds parts of the detailed-information text shown for a failure entry, covering database
 * metadata, SSD caches, disk pools, controllers with a mismatched NVSRAM file, mirrors, drive
 * channels and SAS miswires. Each build method looks up objects in m_StorageArrayInfo by the
 * reference it is given, then writes alternating bold labels and normal values through insert with
 * an indent level and a flag that ends the line. The methods share m_StorageArrayInfo as their
 * lookup source, and m_OneArgument and m_MirrorProxyInfo as working state.
 * buildMirrorWriteModeInconsistencyDetails must store m_MirrorProxyInfo before it calls
 * buildMirrorDetails, which reads it. When a lookup comes back null, several builders write one
 * error line and return.
 */
using com.galdalor.apps.scom;
using IKVM.Attributes;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using devmgr.versioned.symbol;
using ikvm.@internal;
using java.awt;
using java.awt.@event;
using java.io;
using java.lang;
using java.text;
using java.util;
using javax.swing;
using javax.swing.border;

namespace com.galdalor.apps.scom
{
	/// 
	///  The detailed information displayed corresponds with the recovery procedures
	///  referenced in the Major Event Log (MEL) for the specified event.
	/// 
	///  Returns detailed instructions based on failure type
	/// 
	public partial class DetailedInfo : java.lang.Object
	{
		/// <summary>
		/// Writes one block per SpecificDatabaseMetadata entry: location, status, revision,
		/// identification, generation number and accessibility. For each entry it scans the array's
		/// controllers in order and stops at the first one that equals the controller resolved from
		/// the entry's controller reference, so that the location can be tagged with that
		/// controller's slot name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 119, 102, 103, 150, 159, 6, 190, 155,
			229, 57, 232, 75, 115, 139, 255, 5, 69, 223,
			23, 115, 159, 0, 105, 115, 136, 112, 112, 159,
			9, 165, 179, 105, 115, 136, 105, 117, 165, 179,
			115, 154, 115, 255, 0, 6, 235, 125
		})]
		private void buildDatabaseMetaData(DatabaseMetadata databaseMetadata)
		{
			// Holds the "Controller label: ... " fragment. While it is empty, the location is
			// written without a controller tag.
			string text = "";
			SpecificDatabaseMetadata[] metaDataList = databaseMetadata.getMetaDataList();
			SpecificDatabaseMetadata[] array = metaDataList;
			int count = array.Length;
			int index = 0;
			while (true)
			{
				if (index < count)
				{
					SpecificDatabaseMetadata specificDatabaseMetadata = array[index];
					ControllerInfo[] controllerInfos = m_StorageArrayInfo.getControllerInfos();
					int controllerCount = controllerInfos.Length;
					int controllerIndex = 0;
					ControllerInfo controllerInfo;
					while (true)
					{
						if (controllerIndex >= controllerCount)
						{
							break;
						}
						controllerInfo = controllerInfos[controllerIndex];
						// Compares each controller with the one the entry's controller reference
						// resolves to, so a reference with no match leaves text unchanged.
						if (controllerInfo.equals(m_StorageArrayInfo.getControllerInfoFor(specificDatabaseMetadata.getControllerRef())))
						{
							text = MessageFormat.format("Controller label: {0} ", new object[1]
							{
								controllerInfo.getControllerSlotName()
							});
							break;
						}
						controllerIndex++;
					}
					insert("Database location: ", m_Bold, 1, false);
					// Example: location "X" with text "Controller label: A " gives "X (Controller
					// label: A ) ". With empty text, only "X" is written.
					insert((!java.lang.String.instancehelper_isEmpty(text)) ? MessageFormat.format("{0} ({1}) ", new object[2]
					{
						DBMUtils.getDbmDatabaseLocation(specificDatabaseMetadata.getDbLocation().getValue()),
						text
					}) : DBMUtils.getDbmDatabaseLocation(specificDatabaseMetadata.getDbLocation().getValue()), m_Normal, 0, true);
					insert("Status: ", m_Bold, 2, false);
					insert(DBMUtils.getDatabaseStatus(specificDatabaseMetadata.getDbStatus().getValue()), m_Normal, 0, true);
					byte[] dbRevision = specificDatabaseMetadata.getDbRevision();
					insert("Revision number: ", m_Bold, 2, false);
					// An empty revision array prints "Unknown ". Otherwise the first two bytes
					// become major.minor, each read through unsignedByteValueToInt, so bytes 1 and
					// 2 give "1.2 ".
					if (dbRevision.Length != 0)
					{
						string str = Integer.toString(devmgr.versioned.symbol.Convert.unsignedByteValueToInt(dbRevision[0]));
						string str2 = Integer.toString(devmgr.versioned.symbol.Convert.unsignedByteValueToInt(dbRevision[1]));
						insert(MessageFormat.format("{0}.{1} ", new object[2]
						{
							str,
							str2
						}), m_Normal, 0, true);
					}
					else
					{
						insert("Unknown ", m_Normal, 0, true);
					}
					byte[] dbID = specificDatabaseMetadata.getDbID();
					insert("Identification number: ", m_Bold, 2, false);
					// An empty identifier prints "Unknown ". Otherwise the bytes are written as
					// one hexadecimal string with no separators.
					if (dbID.Length != 0)
					{
						string hexId = devmgr.versioned.symbol.Convert.toHexNoSpaces(dbID);
						insert(java.lang.String.newhelper(hexId), m_Normal, 0, true);
					}
					else
					{
						insert("Unknown ", m_Normal, 0, true);
					}
					insert("Generation number: ", m_Bold, 2, false);
					// The generation number is written as a plain decimal long.
					insert(Long.toString(specificDatabaseMetadata.getDbGenNumber()), m_Normal, 0, true);
					insert("Accessibility state: ", m_Bold, 2, false);
					insert(DBMUtils.getDatabaseAccessMode(specificDatabaseMetadata.getDbAccess().getValue()), m_Normal, 0, true);
					index++;
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Describes an SSD cache: its label, status, status cause and the trays of its drives. If
		/// no FlashCacheInfo is found for the reference, one error line is written and nothing
		/// else.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 197, 151, 141, 198, 179, 115, 148, 115,
			148, 115, 149, 105
		})]
		private void buildFailedDriveFlashCache(int failureType, FlashCacheRef flashCacheRef)
		{
			// The drive list is fetched before the null check, but it is only used after the check
			// passes.
			FlashCacheInfo flashCacheInfo = (FlashCacheInfo)m_StorageArrayInfo.getObjectInfoFor(flashCacheRef, ClassLiteral<FlashCacheInfo>.Value);
			DriveInfo[] driveInfosInFlashCache = m_StorageArrayInfo.getDriveInfosInFlashCache(flashCacheRef);
			if (null == flashCacheInfo)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			insert("SSD cache:  ", m_Bold, 1, false);
			insert(flashCacheInfo.getUserAssignedLabel(), m_Normal, 0, true);
			insert("Status: {0}", m_Bold, 2, false);
			insert(flashCacheInfo.getFlashCacheStatusString(), m_Normal, 0, true);
			insert("Reason:  ", m_Bold, 2, false);
			insert(getFlashCacheStatusCause(flashCacheInfo), m_Normal, 0, true);
			// insertDriveTrayInfo writes the tray details for every drive that belongs to this
			// cache.
			insertDriveTrayInfo(driveInfosInFlashCache, 0, true);
		}

		/// <summary>
		/// Describes a controller whose NVSRAM file does not match: slot, status, location, the
		/// fixed expected and actual file kinds, the component to service, and its ready-to-remove
		/// state. An unknown controller reference produces only the error line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 229, 128, 128, 141, 198, 115, 195, 147,
			103, 110, 113, 175, 104, 115, 175, 147, 103, 138,
			144, 100, 254, 69, 213, 115, 115, 115, 179, 115,
			175, 115, 118, 147, 145, 115, 149
		})]
		private void buildIncompatibleNVSRAMFile(ControllerRef controllerRef)
		{
			ControllerInfo controllerInfoFor = m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (null == controllerInfoFor)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			insert("Component Reporting Error - ", m_Bold, 0, false);
			// m_OneArgument is a shared one-element argument array, so its slot is overwritten
			// each time it is used.
			m_OneArgument[0] = controllerInfoFor.getControllerSlotName();
			string text = MessageFormat.format("Controller in slot: {0}", m_OneArgument);
			insert(text, m_Normal, 0, true);
			string controllerStatusString = getControllerStatusString(controllerInfoFor);
			insert("Status: {0}", m_Bold, 1, false);
			insert(controllerStatusString, m_Normal, 0, true);
			insert("Location - ", m_Bold, 1, false);
			object[] array = new object[2];
			array[0] = getControllerTrayAndIDString(controllerRef);
			// The "Enclosure id" form is used only when the controller's top located parent has a
			// name. Otherwise the tray-and-ID string is written on its own.
			if (null != JALUtil.getTopParentWithLocation(controllerInfoFor).getName())
			{
				array[1] = text;
				insert(MessageFormat.format("Enclosure id {0} ", array), m_Normal, 0, true);
			}
			else
			{
				insert(getControllerTrayAndIDString(controllerRef), m_Normal, 0, true);
			}
			insert("Expected NVSRAM file:  ", m_Bold, 1, false);
			insert("Simplex ", m_Normal, 0, true);
			insert("Actual NVSRAM file:  ", m_Bold, 1, false);
			insert("Duplex", m_Normal, 0, true);
			insert("Component requiring service ", m_Bold, 0, false);
			insert(text, m_Normal, 0, true);
			insert("Ready to remove: ", m_Bold, 1, false);
			// This call goes through the five-argument overload with withReadyML set and does not
			// end the line. The empty insert that follows ends it.
			insert(getControllerReadyToRemove(controllerRef), m_Normal, 0, false, true);
			insert("", m_Normal, 0, true);
			// Status value 3 maps to "Removed " in getControllerStatusString, so the RTR indicator
			// line is left out for a removed controller.
			if (3 != controllerInfoFor.getStatus().getValue())
			{
				insert("RTR indicator on: ", m_Bold, 1, false);
				insert(getControllerRTRIndicator(controllerRef), m_Normal, 0, true);
			}
		}

		/// <summary>
		/// Describes a disk pool: its label, followed by tray details for each drive in the volume
		/// group. A missing VolumeGroupInfo yields the error line alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 61, 109, 141, 198, 179, 115, 116, 105
		})]
		private void buildFailedDriveDiskPool(int failureType, VolumeGroupRef volumeGroupRef)
		{
			VolumeGroupInfo volumeGroupInfoFor = m_StorageArrayInfo.getVolumeGroupInfoFor(volumeGroupRef);
			DriveInfo[] driveInfosInVolGroup = m_StorageArrayInfo.getDriveInfosInVolGroup(volumeGroupRef);
			if (null == volumeGroupInfoFor)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return;
			}
			insert("Disk pool: ", m_Bold, 1, false);
			insert(volumeGroupInfoFor.getUserAssignedLabel(), m_Normal, 0, true);
			insertDriveTrayInfo(driveInfosInVolGroup, 0, true);
		}

		/// <summary>
		/// Describes an incomplete asynchronous mirror group member by wrapping its info in
		/// AsyncMirrorGroupMirrorMemberInfo. It then writes the remote array, the group label, the
		/// primary volume name and the status, at indent levels 0 through 3. There is no null check
		/// on the looked-up member info.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 89, 173, 167, 115, 186, 115, 185, 115,
			148, 115, 116
		})]
		private void buildAsyncMirrorGroupIncompleteMemberInfo(int failureType, AsyncMirrorGroupIncompleteMemberRef incompleteMemberRef)
		{
			AsyncMirrorGroupIncompleteMemberInfo asyncMirrorGroupIncompleteMemberInfoFor = m_StorageArrayInfo.getAsyncMirrorGroupIncompleteMemberInfoFor(incompleteMemberRef);
			AsyncMirrorGroupMirrorMemberInfo asyncMirrorGroupMirrorMemberInfo = new AsyncMirrorGroupMirrorMemberInfo(asyncMirrorGroupIncompleteMemberInfoFor);
			insert("Remote storage array:  ", m_Bold, 0, false);
			insert(getRemoteArrayName(asyncMirrorGroupMirrorMemberInfo.getAsyncMirrorGroupInfo()), m_Normal, 0, true);
			insert("Asynchronous mirror group:  ", m_Bold, 1, false);
			insert(asyncMirrorGroupMirrorMemberInfo.getAsyncMirrorGroupInfo().getUserAssignedLabel(), m_Normal, 0, true);
			insert("Mirrored volume:  ", m_Bold, 2, false);
			insert(asyncMirrorGroupMirrorMemberInfo.getPrimaryVolumeNameForIncompleteMember(), m_Normal, 0, true);
			insert("Status: {0}", m_Bold, 3, false);
			insert(asyncMirrorGroupMirrorMemberInfo.getStatusString(), m_Normal, 0, true);
		}

		/// <summary>
		/// Resolves the failure's mirror proxy and stores it in m_MirrorProxyInfo, which
		/// buildMirrorDetails reads for remote identifiers and priorities. If the proxy is not
		/// found, nothing is written. Priority lines are always left out here, because false is
		/// passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			165, 126, 103, 178, 139, 146, 108, 137
		})]
		private void buildMirrorWriteModeInconsistencyDetails(FailureTypeEntry failureEntry)
		{
			StorageArrayInfo storageArrayInfo = m_StorageArrayInfo;
			m_MirrorProxyInfo = storageArrayInfo.getMirrorProxyVolumeInfoFor(failureEntry.getMirrorProxyRef());
			if (null != m_MirrorProxyInfo)
			{
				VolumeInterface volumeInterfaceFor = storageArrayInfo.getVolumeInterfaceFor(m_MirrorProxyInfo.getBaseVolume());
				MirrorProxyRole localRole = m_MirrorProxyInfo.getLocalRole();
				buildMirrorDetails(volumeInterfaceFor, localRole, false);
			}
		}

		/// <summary>
		/// For each drive channel in the redundancy failure, writes two bold lines: the
		/// controller's position name, then that channel's ID at indent 1. An empty channel list
		/// writes nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			208, 37, 37, 96, 103, 147, 180, 159, 9, 255,
			14, 57, 230, 74
		})]
		private void buildLossOfExternalRedundancyInfo(ExternalRedundancyFailure redundancyFailure)
		{
			DriveChannelSpecifier[] driveChannelList = redundancyFailure.getDriveChannelList();
			DriveChannelSpecifier[] array = driveChannelList;
			int count = array.Length;
			int index = 0;
			while (true)
			{
				if (index < count)
				{
					DriveChannelSpecifier driveChannelSpecifier = array[index];
					ControllerInfo controllerInfoFor = m_StorageArrayInfo.getControllerInfoFor(driveChannelSpecifier.getController());
					insert(MessageFormat.format("Controller in slot {0}", new object[1]
					{
						controllerInfoFor.getPositionName()
					}), m_Bold, 0, true);
					insert(MessageFormat.format("Channel ID: {0} ", new object[1]
					{
						Integer.valueOf(driveChannelSpecifier.getChannel())
					}), m_Bold, 1, true);
					index++;
					continue;
				}
				break;
			}
		}

		/// <summary>
		/// Writes the miswire type and, when an origin can be built, the port that reported it.
		/// Error IDs 451, 452 and 453 choose the type regardless of the port's own miswire type.
		/// For example, 452 gives "Drive Channels Cross-Wired". Any other ID falls through to the
		/// port's miswire type value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 141, 96, 226, 69, 139, 102, 141, 139, 102,
			141, 139, 102, 205, 191, 12, 102, 104, 165, 102,
			104, 165, 102, 104, 165, 102, 104, 165, 102, 104,
			165, 230, 71, 115, 143, 166, 115, 143
		})]
		private void buildSasMiswireInfo(SasPort sasPort, int errorID)
		{
			string originPort = null;
			string miswireType;
			if (errorID == 453)
			{
				miswireType = "Drive Channel Loop Detected";
				originPort = generateOriginSasPortString(sasPort);
			}
			else if (errorID == 452)
			{
				miswireType = "Drive Channels Cross-Wired";
				originPort = generateOriginSasPortString(sasPort);
			}
			else if (errorID == 451)
			{
				miswireType = "HBA Connected to Drive Channel";
				originPort = generateOriginSasPortString(sasPort);
			}
			else
			{
				// Values 1 to 5 each name a miswire type and build an origin string. Any other
				// value gives "Miswire unknown" with no origin, so the port line below is skipped.
				switch (sasPort.getMiswireType().getValue())
				{
				case 2:
					miswireType = "Host channel miswire";
					originPort = generateOriginSasPortString(sasPort);
					break;
				case 3:
					miswireType = "Host adapter miswire";
					originPort = generateOriginSasPortString(sasPort);
					break;
				case 4:
					miswireType = "ESM miswire";
					originPort = generateOriginSasPortString(sasPort);
					break;
				case 1:
					miswireType = "SAS topology";
					originPort = generateOriginSasPortString(sasPort);
					break;
				case 5:
					miswireType = " Host adapter to end device miswire";
					originPort = generateOriginSasPortString(sasPort);
					break;
				default:
					miswireType = "Miswire unknown";
					break;
				}
			}
			insert("Miswire type: ", m_Bold, 0, false);
			insert(miswireType, m_Normal, 0, true);
			// originPort can still be null here, because generateOriginSasPortString returns null
			// for a parent of type 2. It can also be "Miswire unknown source", which is written
			// like any other origin.
			if (null != originPort)
			{
				insert("Port reporting miswire: ", m_Bold, 1, false);
				insert(originPort, m_Bold, 2, false);
			}
		}

		/// <summary>
		/// Fallback for failure types with no specific builder. It writes only the numeric type,
		/// and because it is virtual, a subclass can override it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			179, 140, 115, 116
		})]
		protected internal virtual void buildUnknownInfo(int failureType)
		{
			insert("Failure type: ", m_Bold, 0, false);
			insert(Integer.toString(failureType), m_Normal, 0, true);
		}

		/// <summary>
		/// Builds a readable description of where a SAS port sits, based on its parent device type.
		/// Type 1 is a controller port. Type 3 is an expander, resolved further by the expander's
		/// own parent type: 3 for an ESM, 2 for a controller, 4 for a drawer. Type 2 returns null.
		/// Every other path that cannot resolve returns "Miswire unknown source".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 225, 194, 103, 103, 96, 103, 168, 142, 191,
			4, 142, 170, 136, 102, 162, 209, 111, 106, 241,
			70, 111, 106, 172, 197, 165, 171, 203, 142, 136,
			102, 162, 223, 10, 142, 135, 135, 153, 239, 69,
			104, 136, 138, 209, 135, 154, 240, 69, 105, 137,
			112, 105, 141, 165, 180, 106, 104, 136, 108, 165,
			105, 142, 112, 107, 112, 137, 109, 165, 166, 165,
			166
		})]
		private string generateOriginSasPortString(SasPort sasPort)
		{
			string originSasPortString = null;
			StorageArrayInfo storageArrayInfo = m_StorageArrayInfo;
			SasPortProviderDevice parent = sasPort.getParent();
			// Three-slot arguments serve the port-name formats. The four-slot array serves the
			// formats that end with a channel and "Internal connection".
			object[] arguments = new object[3];
			object[] channelArguments = new object[4];
			ChannelPortInfo channelPortInfoFor = storageArrayInfo.getChannelPortInfoFor(sasPort.getChannelPortRef());
			switch (parent.getType().getValue())
			{
			case 1:
			{
				ControllerInfo controllerInfoFor2 = storageArrayInfo.getControllerInfoFor(parent.getController());
				arguments[0] = controllerInfoFor2.getControllerSlotName();
				if (null == channelPortInfoFor)
				{
					originSasPortString = "Miswire unknown source";
				}
				else if (channelPortInfoFor.getChannelType().getValue() == 0)
				{
					// The channel is passed as a String, so MessageFormat inserts it as text and
					// does not apply locale number formatting.
					arguments[1] = java.lang.String.valueOf(channelPortInfoFor.getChannel());
					arguments[2] = channelPortInfoFor.getPortName();
					originSasPortString = MessageFormat.format("Controller {0}, Host Channel {1}, Port: {2}", arguments);
				}
				else
				{
					arguments[1] = java.lang.String.valueOf(channelPortInfoFor.getChannel());
					arguments[2] = channelPortInfoFor.getPortName();
					originSasPortString = MessageFormat.format("Controller {0}, Drive Channel {1}, Port: {2}", arguments);
				}
				break;
			}
			case 2:
				break;
			case 3:
				if (null == parent.getExpander())
				{
					originSasPortString = "Miswire unknown source";
				}
				else
				{
					SasExpanderInfo sasExpanderFor = storageArrayInfo.getSasExpanderFor(parent.getExpander());
					if (null == sasExpanderFor)
					{
						originSasPortString = "Miswire unknown source";
					}
					else
					{
						switch (sasExpanderFor.getParent().getExpanderParentType().getValue())
						{
						case 3:
						{
							EsmInfo esmForExpanderRef = storageArrayInfo.getEsmForExpanderRef(parent.getExpander());
							// With channel port info, the ESM line names the port. Without it, the
							// line names the expander's channel and marks the link as internal. A
							// missing ESM fills the tray and ESM fields with "Not Available".
							if (null != channelPortInfoFor)
							{
								if (null != esmForExpanderRef)
								{
									arguments[0] = java.lang.String.valueOf(esmForExpanderRef.getLocationInfo().getTrayInfo().getTrayId());
									arguments[1] = esmForExpanderRef.getPhysicalLocationString();
								}
								else
								{
									arguments[0] = "Not Available";
									arguments[1] = "Not Available";
								}
								arguments[2] = channelPortInfoFor.getPortName();
								originSasPortString = MessageFormat.format("Drive tray {0}, ESM: {1}, Port: {2}", arguments);
							}
							else
							{
								if (null != esmForExpanderRef)
								{
									channelArguments[0] = java.lang.String.valueOf(esmForExpanderRef.getLocationInfo().getTrayInfo().getTrayId());
									channelArguments[1] = esmForExpanderRef.getPhysicalLocationString();
								}
								else
								{
									channelArguments[0] = "Not Available";
									channelArguments[1] = "Not Available";
								}
								channelArguments[2] = Integer.valueOf(sasExpanderFor.getChannel());
								channelArguments[3] = "Internal connection";
								originSasPortString = MessageFormat.format("Drive tray {0}, ESM: {1}, Channel {2}, {3}", channelArguments);
							}
							break;
						}
						case 2:
						{
							ControllerInfo controllerInfoFor = storageArrayInfo.getControllerInfoFor(sasExpanderFor.getParent().getParentController());
							arguments[0] = controllerInfoFor.getControllerSlotName();
							arguments[1] = "Internal connection";
							// The pattern uses only {0} and {1}, so this third, empty argument
							// does not appear in the output.
							arguments[2] = "";
							originSasPortString = MessageFormat.format("Controller {0}, {1}", arguments);
							break;
						}
						case 4:
						{
							DrawerInfo parentDrawer = sasExpanderFor.getParentDrawer();
							TrayInfo trayInfo = parentDrawer.getLocationInfo().getTrayInfo();
							// The tray ID and channel are passed as Integer objects, so
							// MessageFormat formats them as numbers using the default locale.
							channelArguments[0] = Integer.valueOf(trayInfo.getTrayId());
							channelArguments[1] = parentDrawer.getPositionName();
							channelArguments[2] = Integer.valueOf(sasExpanderFor.getChannel());
							channelArguments[3] = "Internal connection";
							originSasPortString = MessageFormat.format("Drive tray {0}, Drawer {1}, Channel {2}, {3}", channelArguments);
							break;
						}
						default:
							originSasPortString = "Miswire unknown source";
							break;
						}
					}
				}
				break;
			default:
				originSasPortString = "Miswire unknown source";
				break;
			}
			return originSasPortString;
		}

		/// <summary>
		/// Writes the two sides of a mirror in an order set by role. Role value 0 writes the local
		/// array and volume labels, the optional local priority, the remote device name, then the
		/// remote label. Role value 1 writes the remote side first, then the local array and the
		/// volume's display label. Any other role value writes nothing. The volume must be a
		/// VolumeInfo, or the cast throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 12, 163, 192, 171, 185, 185, 166, 108, 207,
			140, 134, 109, 134, 250, 76, 158, 172, 108, 134,
			109, 134, 250, 76, 153, 166, 108, 207, 185, 249,
			69
		})]
		private void buildMirrorDetails(object volume, MirrorProxyRole role, bool includePriority)
		{
			int showPriority = includePriority ? 1 : 0;
			string text;
			if (role.getValue() == 0)
			{
				insert(m_StorageArrayInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert(((VolumeInfo)volume).getUserAssignedLabel(), m_Normal, 0, true);
				if (showPriority != 0)
				{
					text = m_MirrorProxyInfo.getLocalSynchronizationPriorityString();
					insert(text, m_Normal, 0, true);
				}
				byte[] remoteSAID = m_MirrorProxyInfo.getRemoteSAID();
				if (null != remoteSAID)
				{
					// A null m_ServiceBroker yields a null device, so the unguarded broker call
					// below runs only when the broker exists and recognized the remote WWN.
					object deviceWithWWN = m_ServiceBroker?.getDeviceWithWWN(remoteSAID);
					if (null != deviceWithWWN)
					{
						insert(m_ServiceBroker.getDeviceName(deviceWithWWN), m_Normal, 0, true);
					}
				}
				// The final line of each role branch is written without ending the line, leaving
				// the caller to continue or end it.
				insert(m_MirrorProxyInfo.getRemoteUserLabel(), m_Normal, 0, false);
			}
			else if (role.getValue() == 1)
			{
				byte[] remoteSAID = m_MirrorProxyInfo.getRemoteSAID();
				if (null != remoteSAID)
				{
					object deviceWithWWN = m_ServiceBroker?.getDeviceWithWWN(remoteSAID);
					if (null != deviceWithWWN)
					{
						insert(m_ServiceBroker.getDeviceName(deviceWithWWN), m_Normal, 0, true);
					}
				}
				insert(m_MirrorProxyInfo.getRemoteUserLabel(), m_Normal, 0, true);
				if (showPriority != 0)
				{
					text = m_MirrorProxyInfo.getPeerSynchronizationPriorityString();
					insert(text, m_Normal, 0, true);
				}
				insert(m_StorageArrayInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert(((VolumeInfo)volume).getDisplayLabel(), m_Normal, 0, false);
			}
		}

		/// <summary>
		/// Full insert overload. It turns the append flag into the line-break flag and passes the
		/// text and indent level to buildDetailedInfoString.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			153, 199, 163, 105
		})]
		internal virtual void insert(string text, string style, int indentLevel, bool append, bool withReadyML)
		{
			int breakLine = append ? 1 : 0;
			buildDetailedInfoString(text, indentLevel, breakLine != 0);
		}

		/// <summary>
		/// Maps the controller's status value to a label. Values 0 through 7 have labels, and value
		/// 0 and any unlisted value both give "Unknown ". The initial empty string is always
		/// replaced by the switch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			184, 233, 134, 191, 22, 102, 165, 102, 165, 102,
			165, 102, 165, 102, 165, 102, 165, 102, 165, 102,
			165, 229, 71, 198
		})]
		private string getControllerStatusString(Controller controller)
		{
			string result = java.lang.String.newhelper();
			switch (controller.getStatus().getValue())
			{
			case 0:
				result = "Unknown ";
				break;
			case 1:
				result = "online";
				break;
			case 2:
				result = "Failed ";
				break;
			case 4:
				result = "Controller repair parity error";
				break;
			case 5:
				result = "In service mode ";
				break;
			case 6:
				result = "Suspended ";
				break;
			case 3:
				result = "Removed ";
				break;
			case 7:
				result = "Degraded ";
				break;
			default:
				result = "Unknown ";
				break;
			}
			return result;
		}
	}
}
