/*
 * Builds the detail text for several storage-array failure kinds. Each private method reads
 * controller, tray, ESM, drive or volume records from m_StorageArrayInfo and appends styled text
 * through a series of insert calls, usually pairing an m_Bold label with an m_Normal value. The
 * text appears in the same order as the insert calls, so reordering calls reorders the output.
 * Several methods pass the shared scratch arrays m_OneArgument and m_ThreeArguments to
 * MessageFormat, overwriting whatever an earlier call left in them. Many methods check whether a
 * record lookup found anything and, if not, insert a single message line or write nothing.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr.versioned;
using devmgr.versioned.symbol;
using java.lang;

using IKVM.Attributes;

#pragma warning disable 1591

namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{
		/// <summary>
		/// Reports a cache error on one controller. The failure type value decides which reference
		/// on mFailure names the controller: 223 reads getCacheMemorySizeUnsupported and also turns
		/// on the cache size lines, 224 reads getFailedDedicatedMirrorChannel, and any other value
		/// leaves the reference null so only the fallback message is written.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			166, 47, 103, 98, 96, 96, 98, 96, 128, 223, 
			14, 103, 98, 96, 197, 103, 224, 69, 242, 69, 
			147, 163, 136, 179, 191, 34, 115, 105, 176, 127, 
			34, 166, 115, 185, 115, 217, 243, 72, 149, 223, 
			38, 159, 3, 191, 4, 243, 74, 99, 149, 146, 
			147, 212, 239, 69, 191, 21, 147, 159, 21
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildCacheManagementInfo(FailureTypeEntry mFailure)
		{
			StorageArrayInfo storageArrayInfo = m_StorageArrayInfo;
			ControllerRef controllerRef = null;
			bool cacheSizeUnsupported = false;
			int value = mFailure.getRecFailureType().getValue();

			if (value == 223)
			{
				controllerRef = mFailure.getCacheMemorySizeUnsupported();
				cacheSizeUnsupported = true;
			}
			else if (value == 224)
			{
				controllerRef = mFailure.getFailedDedicatedMirrorChannel();
			}

			// A null reference and a reference the array does not know both end the method after
			// one plain line, so every later lookup through controllerInfo works on a controller
			// that exists.
			if (controllerRef == null || storageArrayInfo.getControllerInfoFor(controllerRef) == null)
			{
				insert("Unable to get detailed information for cache backup error.", m_Normal, 0, false);
				return;
			}

			ControllerInfo controllerInfo = storageArrayInfo.getControllerInfoFor(controllerRef);
			insert("Controller reporting cache error: ", m_Bold, 0, true);
			insert(java.text.MessageFormat.format("Controller in slot: ", new object[]{Integer.valueOf(m_StorageArrayInfo.getControllerInfoFor(controllerInfo.getControllerRef()).getLocationInfo().getLocationPosition())}), m_Normal, 0, true);
			insert("Controller status: ", m_Bold, 1, false);
			string controllerStatusString = getControllerStatusString(controllerInfo);
			insert(controllerStatusString, m_Normal, 0, true);
			insert(java.text.MessageFormat.format("Tray: {0}", new object[]{Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(controllerInfo.getPhysicalLocation().getTrayRef()).getTrayId())}), m_Normal, 0, true);
			// Only type 223 prints the installed and maximum cache sizes, both as plain integers
			// from the controller record.
			if (cacheSizeUnsupported)
			{
				insert("Cache memory installed: ", m_Bold, 1, false);
				insert(Integer.toString(controllerInfo.getPhysicalCacheMemorySize()), m_Normal, 0, true);
				insert("Maximum cache allowed: ", m_Bold, 1, false);
				insert(Integer.toString(controllerInfo.getCacheMemorySize()), m_Normal, 0, true);
			}

			insert("Component requiring service ", m_Bold, 0, false);
			string controllerLabel;
			string locationPosition = java.lang.String.valueOf(m_StorageArrayInfo.getControllerInfoFor(controllerInfo.getControllerRef()).getLocationInfo().getLocationPosition());
			// For type 224 the slot position becomes a letter label: position "1" gives
			// "Controller A ", and any other value, including "0" or "2", gives "Controller B ".
			// Other types print the raw position string.
			if (value == 224)
			{
				controllerLabel = locationPosition.Equals("1") ? "Controller A " : "Controller B ";
			}
			else
			{
				controllerLabel = locationPosition;
			}
			insert(java.text.MessageFormat.format("Controller label: {0} ", new object[]{controllerLabel}), m_Normal, 0, true);
			insert("Ready to remove: ", m_Bold, 1, false);

			// For type 224 with more than one controller, the ready-to-remove values come from the
			// other controller, found by comparing object identity with the first array entry: if
			// the reporting controller is entry 0, entry 1 is used, otherwise entry 0. With a
			// single controller, or with any other type, the reporting controller itself is used.
			ControllerInfo serviceController = controllerInfo;
			if (value == 224 && m_StorageArrayInfo.getControllerInfos().Length > 1)
			{
				if (controllerInfo == m_StorageArrayInfo.getControllerInfos()[0])
				{
					serviceController = m_StorageArrayInfo.getControllerInfos()[1];
				}
				else
				{
					serviceController = m_StorageArrayInfo.getControllerInfos()[0];
				}
			}
			// Booleans from the RTR attribute data are printed as "Yes" or "No".
			insert((!serviceController.getRtrAttributes().getRtrAttributeData().getReadyToRemove()) ? "No" : "Yes", m_Normal, 0, true, true);
			insert("RTR indicator on: ", m_Bold, 1, false);
			insert((!serviceController.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator()) ? "No" : "Yes", m_Normal, 0, true, true);
		}

		/// <summary>
		/// Writes a host line for one host reference: the host's label if the array knows the host,
		/// otherwise the fixed default-host text.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			184, 110, 141, 147, 134, 203, 167, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildInvalidHostTypeIndex(HostRef mHostRef)
		{
			HostInfo hostinfo = m_StorageArrayInfo.getHostInfoFor(mHostRef);
			insert("Host - ", m_Bold, 0, false);
			insert(hostinfo != null ? hostinfo.getHostLabel() : "Default host type - ", m_Normal, 0, false);
		}

		/// <summary>
		/// Writes one block per controller, in array order, with label, status, location, board and
		/// serial data and the ready-to-remove state.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186, 89, 172, 128, 128, 138, 100, 198, 243, 70, 
			195, 147, 135, 135, 110, 114, 176, 105, 119, 176, 
			147, 104, 144, 144, 102, 223, 0, 218, 115, 180, 
			139, 115, 180, 115, 175, 115, 176, 115, 155, 145, 
			115, 250, 159, 183, 233, 160, 77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildSecurityKeyInconsistentInfo()
		{
			ControllerInfo[] array = m_StorageArrayInfo.getControllerInfos();
			for (int i = 0; i < array.Length; i++)
			{
				ControllerInfo controllerInfo = array[i];
				// A null entry ends the whole method, not just that entry, so controllers after it
				// produce no output, while blocks already written stay.
				if (controllerInfo == null)
				{
					insert("Exiting from buildControllerInfo because the controllerInfo was not found.", m_Normal, 0, false);
					return;
				}
				else
				{
					insert("Component Reporting Problem", m_Bold, 0, false);
					string serialNumber = controllerInfo.getSerialNumber();
					// The slot name goes through the shared m_OneArgument array. The formatted
					// label is kept in pattern because it is written again later as the component
					// requiring service.
					m_OneArgument[0] = controllerInfo.getControllerSlotName();
					string pattern = java.text.MessageFormat.format("Controller label: {0} ", m_OneArgument);
					insert(pattern, m_Normal, 0, true);
					string controllerStatusString = getControllerStatusString(controllerInfo);
					string text = java.text.MessageFormat.format("Status: {0}", new object[]{controllerStatusString});
					insert(text, m_Normal, 0, true);
					insert("Location - ", m_Bold, 1, false);
					// array2 holds the tray-and-id string and, once the JALUtil top parent with a
					// location has a name, the controller label. Both then go to the enclosure
					// format; otherwise the tray-and-id string is written on its own.
					object[] array2 = new object[2];
					array2[0] = getControllerTrayAndIDString(controllerInfo.getControllerRef());
					if (JALUtil.getTopParentWithLocation(controllerInfo).getName() != null)
					{
						array2[1] = pattern;
						insert(java.text.MessageFormat.format("Enclosure id {0} ", array2), m_Normal, 0, true);
					}
					else
					{
						insert(getControllerTrayAndIDString(controllerInfo.getControllerRef()), m_Normal, 0, true);
					}
					insert("Board id: {0}", m_Bold, 1, false);
					insert(controllerInfo.getBoardID(), m_Normal, 0, true);
					// The submodel line appears only when the controller reports submodel support.
					if (controllerInfo.getSubmodelSupported())
					{
						insert("Submodel id - ", m_Bold, 1, false);
						insert(controllerInfo.getBoardSubmodelID(), m_Normal, 0, true);
					}
					insert("Serial number - ", m_Bold, 1, false);
					insert(serialNumber, m_Normal, 0, true);
					insert("Component requiring service ", m_Bold, 0, false);
					insert(pattern, m_Normal, 0, true);
					insert("Ready to remove: ", m_Bold, 1, false);
					insert(getControllerReadyToRemove(controllerInfo.getControllerRef()), m_Normal, 0, true, true);
					// The RTR indicator line is left out when the controller status value is 3.
					if (controllerInfo.getStatus().getValue() != 3)
					{
						insert("RTR indicator on: ", m_Bold, 1, false);
						insert(getControllerRTRIndicator(controllerInfo.getControllerRef()), m_Normal, 0, true);
					}
				}
			}
		}

		/// <summary>
		/// Lists the miswired drive channels, then, for each listed channel, the ESMs cabled to it.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186, 186, 96, 96, 96, 102, 96, 96, 160, 108, 
			167, 147, 138, 106, 141, 120, 118, 140, 243, 58, 
			232, 73, 138, 243, 50, 233, 83, 179, 144, 159, 
			25, 135, 138, 159, 21, 235, 60, 230, 72, 140, 
			179, 143, 147, 116, 191, 10, 191, 14, 115, 223, 
			11, 115, 255, 2, 47, 233, 83, 243, 26, 235, 
			104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildMixedDriveEnclosureMiswireInfo(FailureTypeEntry mFailure)
		{
			// arrayList collects every channel number in listing order without removing
			// duplicates, so a channel that appears in two miswire lists gets two ESM sections.
			java.util.ArrayList arrayList = new java.util.ArrayList();
			EsmInfo[] esmInfos = m_StorageArrayInfo.getEsmInfos();
			MiswiredDriveChannelList[] mixedDriveEnclosureMiswire = mFailure.getMixedDriveEnclosureMiswire();
			insert("Affected drive channels: ", m_Bold, 0, false);
			for (int i = 0; i < mixedDriveEnclosureMiswire.Length; i++)
			{
				int[] driveChannels = mixedDriveEnclosureMiswire[i].getDriveChannels();
				for (int j = 0; j < driveChannels.Length; j++)
				{
					// Channels within one list are joined by "," with the false flag, and the
					// comma between lists passes true. For example, lists [1,2] and [3] produce
					// "1,2," followed by "3".
					insert(Integer.toString(driveChannels[j]), m_Normal, 0, false);
					java.util.ArrayList arrayList2 = arrayList;
					arrayList2.add(new Integer(driveChannels[j]));
					if (j < driveChannels.Length - 1)
					{
						insert(",", m_Normal, 0, false);
					}
				}
				if (i < mixedDriveEnclosureMiswire.Length - 1)
				{
					insert(",", m_Normal, 0, true);
				}
			}
			// An empty insert with the true flag separates the channel list from the per-channel
			// sections that follow.
			insert("", m_Bold, 0, true);
			for (int k = 0; k < arrayList.size(); k++)
			{
				insert(java.text.MessageFormat.format("ESMs connected to drive channel: ", new object[]{Integer.toString(((Integer)arrayList.get(k)).intValue())}), m_Bold, 0, true);
				java.util.ArrayList arrayList3 = new java.util.ArrayList();
				// An ESM matches when the channel of its channel port, looked up again through
				// m_StorageArrayInfo by its reference, equals the current channel number. Matches
				// are collected in a new arrayList3 for each channel.
				for (int l = 0; l < esmInfos.Length; l++)
				{
					if (m_StorageArrayInfo.getEsmInfoFor(esmInfos[l].getEsmRef()).getEsmChannelPort()
						.getChannel() == ((Integer)arrayList.get(k)).intValue())
					{
						arrayList3.add(esmInfos[l]);
					}
				}
				// When no ESM matches, "None" is written and the loop below runs zero times.
				if (arrayList3.size() == 0)
				{
					insert("None", m_Normal, 0, true);
				}
				for (int m = 0; m < arrayList3.size(); m++)
				{
					insert("", m_Bold, 0, true);
					string positionName = ((EsmInfo)arrayList3.get(m)).getPositionName();
					// The tray id comes from the tray reference in the ESM's physical location.
					int trayId = m_StorageArrayInfo.getTrayInfoFor(((EsmInfo)arrayList3.get(m)).getPhysicalLocation().getTrayRef())
						.getTrayId();
					insert(java.text.MessageFormat.format("ESM position - {0} ", new object[]{positionName, Integer.valueOf(trayId)}), m_Bold, 2, true);
					insert("Interface speed - {0} ", m_Bold, 3, false);
					insert(getInterfaceSpeedString(((EsmInfo)arrayList3.get(m)).getMaxSpeed().getValue()), m_Normal, 0, true);
					insert("Switch or hub interface: ", m_Bold, 3, false);
					insert(isSwitchOrHub((Esm)arrayList3.get(m)), m_Normal, 0, true);
				}
				insert("", m_Bold, 0, true);
			}
		}

		/// <summary>
		/// Writes the connected port pairs and then the required port pairs, each under its own
		/// bold label, both through insertCablingInfo.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			187, 119, 98, 103, 167, 179, 167, 115, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildFibreTrunkMiswireInfo(FibreTrunkMiswire mFailure)
		{
			FibreTrunkMiswire fibreTrunkMiswire = mFailure;
			ChannelPortPair[] connectedPorts = fibreTrunkMiswire.getConnectedPorts();
			ChannelPortPair[] requiredPorts = fibreTrunkMiswire.getRequiredPorts();
			insert("Current cabling: ", m_Bold, 1, true);
			insertCablingInfo(connectedPorts);
			insert("Correct cablint: ", m_Bold, 1, true);
			insertCablingInfo(requiredPorts);
		}

		/// <summary>
		/// Looks up the ESM for mRef and builds a two-element argument array for the destination
		/// text.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			187, 236, 109, 135, 127, 4, 169, 115, 121
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildIncompatibleEsmInfo(ComponentRef mRef)
		{
			EsmInfo esmInfoFor = m_StorageArrayInfo.getEsmInfoFor(mRef);
			object[] array = new object[2];
			// array[0] is the tray id, reached through the ESM's physical location, and array[1]
			// is the ESM's position name.
			array[0] = Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(esmInfoFor.getPhysicalLocation()
				.getTrayRef()).getTrayId());
			array[1] = esmInfoFor.getPositionName();
			insert("incompatible ESM ", m_Bold, 2, false);
			insert(java.text.MessageFormat.format("ESM destination", array), m_Normal, 0, true);
		}

		/// <summary>
		/// Prints the tray named by the failure. Values 114, 377, 380 and 381 each read a different
		/// tray reference from mFailure. Any other value leaves trayRef null, and nothing is
		/// written.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			172, 234, 130, 140, 191, 29, 103, 165, 103, 165, 
			103, 165, 103, 224, 71, 247, 69, 161, 141, 134, 
			243, 71, 195, 115, 117
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildTrayInfo(FailureTypeEntry mFailure)
		{
			TrayRef trayRef = null;
			int value = mFailure.getRecFailureType().getValue();
			
			if (value == 114)
			{
				trayRef = mFailure.getVpdEepromCorrupted();
			}
			else if (value == 377)
			{
				trayRef = mFailure.getEnclosureThermalShutdown();
			}
			else if (value == 380)
			{
				trayRef = mFailure.getTwiBusFailed();
			}
			else if (value == 381)
			{
				trayRef = mFailure.getMismatchedEepromContents();
			}

			// Output appears only when the tray reference resolves to a tray record. An unresolved
			// reference also writes nothing.
			if (trayRef != null && m_StorageArrayInfo.getTrayInfoFor(trayRef) != null)
			{
				TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef);
				if (trayInfo == null)
				{
					insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				}
				else
				{
					insert("Component Reporting Error - ", m_Bold, 0, false);
					insert(buildTrayString(trayInfo), m_Normal, 0, true);
				}
			}
		}

		/// <summary>
		/// Writes a block for each drive that reports getFdeLocked. Drives that do not are skipped
		/// silently.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			186, 20, 140, 128, 128, 128, 138, 136, 243, 69, 
			195, 141, 137, 115, 105, 191, 3, 115, 179, 115, 
			118, 141, 115, 223, 20, 211, 115, 159, 3, 115, 
			118, 115, 115, 245, 18, 233, 116
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildMultipleMismatchedKeyIdsDriveInfo()
		{
			DriveInfo[] driveInfos = m_StorageArrayInfo.getDriveInfos();
			for (int i = 0; i < driveInfos.Length; i++)
			{
				// A null drive entry writes the not-found line and ends the method, so drives
				// after it are never examined.
				if (driveInfos[i] == null)
				{
					insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
					return;
				}
				else if (driveInfos[i].getFdeLocked())
				{
					DriveRef driveRef = driveInfos[i].getDriveRef();
					insert("Component Reporting Problem", m_Bold, 0, false);
					string positionName = driveInfos[i].getPositionName();
					insert(java.text.MessageFormat.format("Drive_slot ", new object[]{positionName}), m_Normal, 0, true);
					insert("Status: ", m_Bold, 1, false);
					insert("Locked ", m_Normal, 0, true);
					insert("Location - ", m_Bold, 1, false);
					// The location is the tray string for the drive reference, with argument 2. It
					// is followed either by a drawer id, for drives that
					// ProfileUtil.isDriveInWembleyTray accepts, or by an empty insert with the
					// true flag.
					insert(getTrayStringForRef(driveRef, 2), m_Normal, 0, false);
					if (ProfileUtil.isDriveInWembleyTray(driveInfos[i]))
					{
						insert("COMMA_SPACE", m_Normal, 0, false);
						insert(java.text.MessageFormat.format("Drawer id {0}", new object[]{java.lang.String.valueOf(driveInfos[i].getDrawerLocation())}), m_Normal, 0, true);
					}
					else
					{
						insert("", m_Normal, 0, true);
					}
					insert("Component requiring service ", m_Bold, 0, false);
					insert(java.text.MessageFormat.format("Drive_slot  {0}: ", new object[]{positionName}), m_Normal, 0, true);
					insert("Ready to remove: ", m_Bold, 1, false);
					// Unlike most value lines, the ready-to-remove value passes false in the
					// fourth position, and an empty insert with true follows it.
					insert(getDriveReadyToRemove(driveRef), m_Normal, 0, false, true);
					insert("", m_Normal, 0, true);
					insert("RTR indicator on: ", m_Bold, 1, false);
					insert(getDriveRTRIndicator(driveRef), m_Normal, 0, true);
				}
			}
		}

		/// <summary>
		/// Shows a tray label and then, for every ESM in the array, its location and a version
		/// string.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			188, 129, 226, 69, 109, 134, 108, 173, 230, 70, 
			193, 115, 181, 172, 172, 147, 159, 9, 252, 69, 
			243, 75, 115, 168, 243, 74, 252, 70, 248, 70, 
			247, 15, 235, 116
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildTrayESMCodeMismatchInfo(ComponentRef mEsmRef, int recFailureType)
		{
			TrayInfo trayInfo = null;
			EsmInfo esmInfoFor = m_StorageArrayInfo.getEsmInfoFor(mEsmRef);
			TrayRef trayRef;
			if (esmInfoFor != null)
			{
				trayRef = esmInfoFor.getPhysicalLocation().getTrayRef();
				trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef);
			}
			
			// trayInfo stays null when the ESM reference or its tray does not resolve, and in that
			// case nothing at all is written.
			if (trayInfo == null)
			{
				return;
			}

			insert("Tray Label - {0}", m_Bold, 1, false);
			insert(buildTrayString(trayInfo), m_Normal, 0, true);
			// The loop walks every ESM in the array, not only those in the tray printed above.
			EsmInfo[] esmInfos = m_StorageArrayInfo.getEsmInfos();
			for (int i = 0; i < esmInfos.Length; i++)
			{
				insert("Location - ", m_Bold, 2, false);
				// Only slots 1 and 2 print the ESM's own location string. Any other slot prints
				// the unknown-location text.
				if (esmInfos[i].getPhysicalLocation().getSlot() == 1 
					|| esmInfos[i].getPhysicalLocation().getSlot() == 2)
				{
					insert(esmInfos[i].getPhysicalLocationString(), m_Normal, 0, true);
				}
				else
				{
					insert("ESM location unknown ", m_Normal, 0, true);
				}

				insert("Version label", m_Bold, 3, false);
				// A recFailureType of 120 selects the factory-defaults version, or "not
				// applicable" when factory defaults are not supported. Every other type prints the
				// software version.
				if (recFailureType == 120)
				{
					if (esmInfos[i].getFactoryDefaultsData().getIsSupported())
					{
						insert(esmInfos[i].getFactoryDefaultsVersionString(), m_Normal, 0, true);
					}
					else
					{
						insert("not applicable", m_Normal, 0, true);
					}
				}
				else
				{
					insert(esmInfos[i].getSoftwareVersion(), m_Normal, 0, true);
				}
			}
		}

		/// <summary>
		/// Prints the tray id of the first reference in the list. Later references are not read.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			188, 226, 103, 232, 74, 143, 115, 121
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildTrayConflictInfo(TrayRefList mTrayRefList)
		{
			TrayRef[] trayRef = mTrayRefList.getTrayRef();
			TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef[0]);
			insert("Enclosure ID label ", m_Bold, 1, false);
			insert(Integer.toString(trayInfo.getTrayId()), m_Normal, 0, true);
		}

		/// <summary>
		/// Lists the display labels of volumes whose write cache is enabled but not active.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			188, 251, 128, 139, 140, 138, 200, 243, 70, 227, 
			52, 230, 80, 115, 102, 202, 159, 6, 255, 9, 
			58, 230, 97, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildCacheDisabledInfo()
		{
			bool flag = true;
			VolumeInfo[] volumeInfos = m_StorageArrayInfo.getVolumeInfos();
			// The first pass only checks for null entries. One null entry stops the method before
			// any heading is written, so the second pass can read every entry.
			for (int i = 0; i < volumeInfos.Length; i++)
			{
				if (volumeInfos[i] == null)
				{
					insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
					return;
				}
			}

			insert("Affected volume groups : ", m_Bold, 1, false);
			string text = "";
			for (int i = 0; i < volumeInfos.Length; i++)
			{
				// flag is true, so this test selects volumes with write cache enabled and not
				// active.
				if (volumeInfos[i].getCache().getWriteCacheEnable() == flag && !volumeInfos[i].getCache().getWriteCacheActive())
				{
					text = text + volumeInfos[i].getDisplayLabel() + ",";
				}
			}
			// A comma follows each label, so the last comma is removed: labels A and B build
			// "A,B," and print "A,B". With no matches, text stays empty, lastComma is -1 and an
			// empty value is inserted.
			int lastComma = text.LastIndexOf(',');
			if (lastComma >= 0)
			{
				text = text.Substring(0, lastComma);
			}
			insert(text, m_Normal, 0, true);
		}
		
		/// <summary>
		/// Writes one controller's problem block, or a single message line when the reference does
		/// not resolve.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			189, 66, 128, 128, 205, 198, 243, 70, 195, 147, 
			135, 126, 241, 70, 104, 117, 175, 115, 175, 115, 
			191, 10, 115, 191, 20, 115, 191, 19
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildBaseControllerInfo(ControllerRef mControllerRef)
		{
			ControllerInfo controllerInfo = m_StorageArrayInfo.getControllerInfoFor(mControllerRef);
			if (controllerInfo == null)
			{
				insert("buildBaseControllerInfo - Unable to get controller information.", m_Normal, 0, false);
			}
			else
			{
				insert("Component Reporting Problem", m_Bold, 0, false);
				// The slot name is stored in the shared m_OneArgument, so the same value feeds
				// both the location label and the component-requiring-service label.
				m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(controllerInfo.getControllerRef()).getControllerSlotName();
				string pattern = java.text.MessageFormat.format("Controller label: {0} ", m_OneArgument);
				string controllerStatusString = getControllerStatusString(controllerInfo);
				string text = java.text.MessageFormat.format("Status: {0}", new object[]{controllerStatusString});
				insert(text, m_Normal, 0, true);
				insert("Location - ", m_Bold, 1, false);
				insert(pattern, m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 0, false);
				insert(java.text.MessageFormat.format("Controller label: {0} ", new object[]{m_OneArgument[0]}), m_Normal, 0, true);
				insert("Ready to remove: ", m_Bold, 1, false);
				// The ready-to-remove and indicator values come from the controller's RTR
				// attribute data, printed as "Yes" or "No".
				insert((!controllerInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove()) ? "No" : "Yes", m_Normal, 0, true, true);
				insert("RTR indicator on: ", m_Bold, 1, false);
				insert((!controllerInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator()) ? "No" : "Yes", m_Normal, 0, true);
			}
		}

		/// <summary>
		/// Builds a comma-separated list of the volumes in job and reports them all with the status
		/// "Offline".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			189, 139, 198, 114, 135, 152, 20, 232, 71, 99, 
			191, 3, 105, 105, 172, 135, 135, 106, 125, 221, 
			120, 131, 165, 139, 166, 115, 143, 115, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildCacheDataLossInfo(ControllerVolumeList job)
		{
			string text = "";
			// The TreeSet sorts the volume records with VolumeComparator and keeps only one of any
			// records the comparator treats as equal, so the list comes out ordered and without
			// duplicates under that ordering.
			java.util.TreeSet treeSet = new java.util.TreeSet(new VolumeComparator(this, null));
			VolumeRef[] volumeRef = job.getVolumeRef();
			VolumeRef[] array = volumeRef;
			int num = volumeRef.Length;
			for (int i = 0; i < num; i++)
			{
				VolumeRef mRef = array[i];
				treeSet.add(m_StorageArrayInfo.getVolumeInfoFor(mRef));
			}

			bool flag = true;
			java.util.Iterator iterator = treeSet.iterator();
			while (iterator.hasNext())
			{
				// Each element is cast to Volume and wrapped in a new VolumeInfo to read its
				// user-assigned label. An empty label becomes "Unnamed logical drive".
				Volume volume = (Volume)iterator.next();
				VolumeInfo volumeInfo = new VolumeInfo(volume);
				string text2 = volumeInfo.getUserAssignedLabel();
				if (text2.Length == 0)
				{
					text2 = "Unnamed logical drive";
				}

				// flag marks the first name, which is appended with no separator. Later names get
				// ", " in front, so Alpha then Beta gives "Alpha, Beta".
				if (!flag)
				{
					m_OneArgument[0] = text2;
					string text3 = ", " + text2;
					text = text + text3;
					continue;
				}

				text += text2;
				flag = false;
			}

			// When job holds no volumes, text stays empty and is replaced by "None".
			if (text.Length == 0)
			{
				text = "None";
			}

			insert("Affected volumes - ", m_Bold, 2, false);
			insert(text, m_Normal, 0, true);
			insert("Status for volumes - ", m_Bold, 2, false);
			insert("Offline", m_Normal, 0, true);
		}

		/// <summary>
		/// Describes a drive whose protection type value is 1, 2 or 3 by printing that type and the
		/// drive's location. Any other type writes nothing, and a drive that does not resolve
		/// writes the not-found line.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			189, 199, 237, 69, 198, 211, 163, 223, 35, 115, 
			159, 4, 119, 198, 115, 195, 167, 174, 142, 203, 
			179, 115, 255, 4, 69, 109, 115, 222
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildDriveIncompatiblePIInfo(DriveRef mDriveRef)
		{
			DriveInfo driveInfoFor = m_StorageArrayInfo.getDriveInfoFor(mDriveRef);
			if (driveInfoFor == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
			}
			else if (driveInfoFor.getProtectionInformationCapabilities().getProtectionType().getValue() == 1 
				|| driveInfoFor.getProtectionInformationCapabilities().getProtectionType().getValue() == 2 
				|| driveInfoFor.getProtectionInformationCapabilities().getProtectionType().getValue() == 3)
			{
				insert("Protection information type: ", m_Bold, 1, false);
				insert(driveInfoFor.getProtectionInformationCapabilities().getProtectionType().getValue().ToString(), m_Normal, 0, true);
				TrayInfo trayInfoFor = m_StorageArrayInfo.getTrayInfoFor(driveInfoFor.getPhysicalLocation().getTrayRef());
				if (trayInfoFor == null)
				{
					insert("Detailed Information Error (component not found)  ", m_Normal, 0, true);
				}
				else
				{
					// The shared m_ThreeArguments gets the tray id at index 1 and the slot name at
					// index 2. Index 0 gets the drawer location for drives that
					// ProfileUtil.isDriveInWembleyTray accepts, and an empty string otherwise,
					// which also clears any value left by an earlier call.
					int num = trayInfoFor.getTrayId();
					m_ThreeArguments[1] = Integer.toString(num);
					m_ThreeArguments[2] = driveInfoFor.getDriveSlotName();
					if (ProfileUtil.isDriveInWembleyTray(driveInfoFor))
					{
						m_ThreeArguments[0] = Integer.toString(driveInfoFor.getDrawerLocation());
						insert("Drive ", m_Bold, 1, false);
						insert(java.text.MessageFormat.format("PI_DRIVE_LOCATION_DRAWER", m_ThreeArguments), m_Normal, 0, true);
					}
					else
					{
						m_ThreeArguments[0] = "";
						insert("Drive ", m_Bold, 1, false);
						insert(java.text.MessageFormat.format("PI drive location: {0}", m_ThreeArguments), m_Normal, 0, true);
					}
				}
			}
		}
	}
}
