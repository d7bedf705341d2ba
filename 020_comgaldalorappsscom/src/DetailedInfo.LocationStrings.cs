/*
 * Turns storage-array references into the short display strings of a detailed-info view, such as
 * tray labels, ready-to-remove answers, interface speeds, volume lists, drive status and miswired
 * channels. Every lookup goes through m_StorageArrayInfo, and most tray lookups end in
 * buildTrayString. A single space " " is the usual result when there is nothing to show, and some
 * methods return an error sentence instead. m_OneArgument and m_TwoArguments are shared scratch
 * arrays for MessageFormat, so a value put in them must be used before another method here
 * overwrites it. insertVolumeGroupTrayInfo writes straight to the output through insert, and
 * buildVolumeTypeLists fills the fields m_StandardList and m_IsOnlyStandardVols.
 */
using System;
using ikvm.@internal;
using System.Runtime.CompilerServices;
using com.galdalor.apps.scom;
using System.Text;
using devmgr.versioned.symbol;
using java.lang;
using java.util;
using java.text;
using Object = java.lang.Object;

namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : Object
	{
		/// <summary>
		/// For refType 0 or 1 the ref is cast to ComponentRef and tried against component kinds in
		/// a fixed order: fan, battery, power supply, thermal sensor, ESM, UPS, minihub, GBIC, host
		/// board, SFP, support CRU and interconnect CRU. The first kind that returns non-null
		/// supplies the tray ref through its physical location, and later kinds are never queried.
		/// For refType 2 the ref is a DriveRef and the tray comes from the drive's location info.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getTrayStringForRef(SYMbolRef symbolRef, int refType)
		{
			TrayInfo trayInfo;
			FanInfo fanInfo;
			switch (refType)
			{
			case 0:
			case 1:
				fanInfo = (FanInfo)m_StorageArrayInfo.getObjectInfoFor((ComponentRef)symbolRef, ClassLiteral<FanInfo>.Value);
				if (fanInfo == null)
				{
					BatteryInfo batteryInfo = m_StorageArrayInfo.getBatteryInfoFor((ComponentRef)symbolRef);
					if (batteryInfo == null)
					{
						PowerSupplyInfo powerSupplyInfoFor = m_StorageArrayInfo.getPowerSupplyInfoFor((ComponentRef)symbolRef);
						if (powerSupplyInfoFor == null)
						{
							ThermalSensorInfo thermalSensorInfoFor = m_StorageArrayInfo.getThermalSensorInfoFor((ComponentRef)symbolRef);
							if (thermalSensorInfoFor == null)
							{
								EsmInfo esmInfoFor = m_StorageArrayInfo.getEsmInfoFor((ComponentRef)symbolRef);
								if (esmInfoFor == null)
								{
									UpsInfo upsInfoFor = m_StorageArrayInfo.getUpsInfoFor((ComponentRef)symbolRef);
									if (upsInfoFor == null)
									{
										MinihubInfo minihubInfoFor = m_StorageArrayInfo.getMinihubInfoFor((ComponentRef)symbolRef);
										if (minihubInfoFor == null)
										{
											GbicInfo gbicInfoFor = m_StorageArrayInfo.getGbicInfoFor((ComponentRef)symbolRef);
											if (gbicInfoFor == null)
											{
												HostBoardInfo hostBoardInfoFor = m_StorageArrayInfo.getHostBoardInfoFor((ComponentRef)symbolRef);
												if (hostBoardInfoFor == null)
												{
													SfpInfo sfpInfoFor = m_StorageArrayInfo.getSfpInfoFor((ComponentRef)symbolRef);
													if (sfpInfoFor == null)
													{
														SupportCRUInfo supportCRUInfoFor = m_StorageArrayInfo.getSupportCRUInfoFor((ComponentRef)symbolRef);
														if (supportCRUInfoFor == null)
														{
															InterconnectCRUInfo interconnectCRUInfoFor = m_StorageArrayInfo.getInterconnectCRUInfoFor((ComponentRef)symbolRef);
															if (interconnectCRUInfoFor == null)
															{
																// This text comes back only when all twelve lookups
																// miss. buildTrayString returns the same text for an
																// unrecognised tray type, so a caller cannot tell
																// the two cases apart from the string alone.
																return "ERROR - Unable to obtain component information.";
															}
															trayInfo = m_StorageArrayInfo.getTrayInfoFor(interconnectCRUInfoFor.getPhysicalLocation().getTrayRef());
														}
														else
														{
															trayInfo = m_StorageArrayInfo.getTrayInfoFor(supportCRUInfoFor.getPhysicalLocation().getTrayRef());
														}
													}
													else
													{
														trayInfo = m_StorageArrayInfo.getTrayInfoFor(sfpInfoFor.getPhysicalLocation().getTrayRef());
													}
												}
												else
												{
													trayInfo = m_StorageArrayInfo.getTrayInfoFor(hostBoardInfoFor.getPhysicalLocation().getTrayRef());
												}
											}
											else
											{
												trayInfo = m_StorageArrayInfo.getTrayInfoFor(gbicInfoFor.getPhysicalLocation().getTrayRef());
											}
										}
										else
										{
											trayInfo = m_StorageArrayInfo.getTrayInfoFor(minihubInfoFor.getPhysicalLocation().getTrayRef());
										}
									}
									else
									{
										trayInfo = m_StorageArrayInfo.getTrayInfoFor(upsInfoFor.getPhysicalLocation().getTrayRef());
									}
								}
								else
								{
									trayInfo = m_StorageArrayInfo.getTrayInfoFor(esmInfoFor.getPhysicalLocation().getTrayRef());
								}
							}
							else
							{
								trayInfo = m_StorageArrayInfo.getTrayInfoFor(thermalSensorInfoFor.getPhysicalLocation().getTrayRef());
							}
						}
						else
						{
							trayInfo = m_StorageArrayInfo.getTrayInfoFor(powerSupplyInfoFor.getPhysicalLocation().getTrayRef());
						}
					}
					else
					{
						trayInfo = m_StorageArrayInfo.getTrayInfoFor(batteryInfo.getPhysicalLocation().getTrayRef());
					}
				}
				else
				{
					trayInfo = m_StorageArrayInfo.getTrayInfoFor(fanInfo.getPhysicalLocation().getTrayRef());
				}
				break;
			default:
				// Any refType other than 0, 1 or 2 gives the blank placeholder without a lookup.
				return " ";
			case 2:
			{
				DriveInfo driveInfoFor = m_StorageArrayInfo.getDriveInfoFor((DriveRef)symbolRef);
				if (driveInfoFor == null)
				{
					return " ";
				}
				// Drives take their tray from getLocationInfo rather than from a getTrayInfoFor
				// lookup, which is the route the component kinds use.
				trayInfo = driveInfoFor.getLocationInfo().getTrayInfo();
				if (trayInfo == null)
				{
					return " ";
				}
				break;
			}
			}
			// The component branch can still reach here with null when getTrayInfoFor finds no
			// tray for the ref it was given.
			if (trayInfo == null)
			{
				return " ";
			}
			return buildTrayString(trayInfo);
		}

		/// <summary>
		/// Only slots 1 and 2 produce "at ESM" followed by the ESM's location string. Any other
		/// slot, such as 3, keeps "Attached to unknown". The shared m_OneArgument is overwritten.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getAttachedEsm(EsmInfo esmInfo)
		{
			string text = "Attached to unknown";
			if (esmInfo.getPhysicalLocation().getSlot() == 1 || esmInfo.getPhysicalLocation().getSlot() == 2)
			{
				this.m_OneArgument[0] = esmInfo.getPhysicalLocationString();
				text = java.text.MessageFormat.format("at ESM {0}", this.m_OneArgument);
			}
			return text;
		}

		/// <summary>
		/// Minihub type 1 reports the parent controller's slot name and the channel, type 2 reports
		/// only the channel, and any other type keeps "Attached to unknown". Type 1 passes the
		/// channel as Integer.toString text, so 1234 prints as "1234". Type 2 passes a boxed
		/// Integer, which MessageFormat formats with the locale's number format, so the same
		/// channel prints as "1,234" in an English locale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getAttachedMinihub(Minihub minihub)
		{
			string text = "Attached to unknown";
			switch (minihub.getMinihubData().getMinihubType().getValue())
			{
			case 1:
				this.m_TwoArguments[0] = this.m_StorageArrayInfo.getControllerInfoFor(minihub.getMinihubData().getParentController()).getControllerSlotName();
				this.m_TwoArguments[1] = java.lang.Integer.toString(minihub.getChannel());
				text = java.text.MessageFormat.format("At host minihub {0}, {1}", this.m_TwoArguments);
				break;
			case 2:
				text = java.text.MessageFormat.format("At drive minihub {0} ", new object[]
				{
					java.lang.Integer.valueOf(minihub.getChannel())
				});
				break;
			}
			return text;
		}

		/// <summary>
		/// Static and stateless. Codes 1 to 15 map to fixed labels. Code 1 gives "Interface speed:
		/// Unknown", while any value outside 1 to 15 (for example 0 or 16) gives the differently
		/// worded "Interface speed unknown".
		/// </summary>
		public static string getInterfaceSpeedString(int interfaceSpeedValue)
		{
			switch (interfaceSpeedValue)
			{
			case 1:
				return "Interface speed: Unknown";
			case 2:
				return "Interface speed: 1 GB";
			case 3:
				return "Interface speed: 2 GB";
			case 4:
				return "Interface speed: 4 GB";
			case 5:
				return "Interface speed: 10 GB";
			case 6:
				return "Interface speed: 1.5 GB";
			case 7:
				return "Interface speed: 3 GB";
			case 8:
				return "Interface speed: 10 MB";
			case 9:
				return "Interface speed: 100 MB";
			case 10:
				return "Interface speed: 2.5 GB";
			case 11:
				return "Interface speed: 5 GB";
			case 12:
				return "Interface speed: 20 GB";
			case 13:
				return "Interface speed: 30 GB";
			case 14:
				return "Interface speed: 60 GB";
			case 15:
				return "Interface speed: 8 GB";
			}
			return "Interface speed unknown";
		}

		/// <summary>
		/// Looks up the controller, then its tray through the physical location's tray ref, and
		/// formats the tray with buildTrayString. A miss at either step gives " ".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getControllerTrayAndIDString(ControllerRef controllerRef)
		{
			ControllerInfo controllerInfoFor = this.m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfoFor == null)
			{
				return " ";
			}
			TrayInfo trayInfoFor = this.m_StorageArrayInfo.getTrayInfoFor(controllerInfoFor.getPhysicalLocation().getTrayRef());
			if (trayInfoFor == null)
			{
				return " ";
			}
			return this.buildTrayString(trayInfoFor);
		}

		/// <summary>
		/// Status value 3 is checked before the RTR data is read, so a controller in that state
		/// reports "Already removed." whatever its ready-to-remove flag says.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getControllerReadyToRemove(ControllerRef controllerRef)
		{
			ControllerInfo controllerInfoFor = this.m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfoFor == null)
			{
				return "ERROR - Unable to determine if the controller is ready to remove.";
			}
			if (controllerInfoFor.getStatus().getValue() == 3)
			{
				return "Already removed.";
			}
			bool readyToRemove = controllerInfoFor.getRtrAttributes().getRtrAttributeData().getReadyToRemove();
			if (!readyToRemove)
			{
				return "No";
			}
			return "Yes";
		}

		/// <summary>
		/// Reports whether the controller has a ready-to-remove indicator, not whether it is ready.
		/// Unlike getControllerReadyToRemove, it does not check the status.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getControllerRTRIndicator(ControllerRef controllerRef)
		{
			ControllerInfo controllerInfoFor = this.m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfoFor == null)
			{
				return "ERROR - Unable to get controller RTU infomation.";
			}
			bool hasReadyToRemoveIndicator = controllerInfoFor.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
			if (!hasReadyToRemoveIndicator)
			{
				return "No";
			}
			return "Yes";
		}

		/// <summary>
		/// When the drive is not found, this writes a message to the output and returns null, so
		/// callers must handle a null result. The tray id is turned into text first. If the drive
		/// has a physical location, its position name is returned directly and the tray text is not
		/// used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string buildDriveLocationString(DriveRef driveRef)
		{
			DriveInfo driveInfoFor = this.m_StorageArrayInfo.getDriveInfoFor(driveRef);
			if (driveInfoFor == null)
			{
				this.insert("Exiting from buildDriveLocationString because the driveInfo was not found.", this.m_Normal, 0, true);
				return null;
			}
			string text = "Not Available";
			TrayInfo trayInfoFor = this.m_StorageArrayInfo.getTrayInfoFor(driveInfoFor.getPhysicalLocation().getTrayRef());
			if (trayInfoFor != null)
			{
				trayInfoFor.getLocationInfo().getLocationPosition();
				text = java.lang.Integer.toString(trayInfoFor.getTrayId());
			}
			string text2 = "Not Available";
			if (driveInfoFor.getPhysicalLocation() != null)
			{
				text2 = driveInfoFor.getPositionName();
				return text2;
			}
			// Reached only when getPhysicalLocation returned null. The format pattern then depends
			// on whether ProfileUtil.isDriveInWembleyTray accepts the drive.
			if (ProfileUtil.isDriveInWembleyTray(driveInfoFor))
			{
				string text3 = "NOT_AVAILABLE";
				if (driveInfoFor.getPhysicalLocation() != null)
				{
					text3 = java.lang.Integer.toString(driveInfoFor.getDrawerLocation());
				}
				return java.text.MessageFormat.format("Tray: {0}", new object[]
				{
					text,
					text3,
					text2
				});
			}
			return java.text.MessageFormat.format("empty", new object[]
			{
				text,
				text2
			});
		}

		/// <summary>
		/// Joins the user labels of every volume in the group with ", ". For example, labels "A",
		/// "" and "C" give "A, Unnamed logical drive, C". An empty group gives string.Empty. It
		/// uses a local argument array, not the shared field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string buildVolumeListString(VolumeGroupRef volumeGroupRef)
		{
			object[] array = new object[1];
			string text = string.Empty;
			VolumeInfo[] volumeInfosInVolGroup = this.m_StorageArrayInfo.getVolumeInfosInVolGroup(volumeGroupRef);
			for (int i = 0; i < volumeInfosInVolGroup.Length; i++)
			{
				string userAssignedLabel = volumeInfosInVolGroup[i].getUserAssignedLabel();
				if (userAssignedLabel.Length == 0)
				{
					// Appending to an empty label yields just the placeholder, so no entry is ever
					// empty. That keeps the text.Length test below a reliable "first entry" check.
					userAssignedLabel += "Unnamed logical drive";
				}
				if (text.Length == 0)
				{
					text = string.Concat(text, userAssignedLabel);
				}
				else
				{
					array[0] = userAssignedLabel;
					text = text + java.text.MessageFormat.format(", {0}", array);
				}
			}
			return text;
		}

		/// <summary>
		/// Formatting of the state is left to VolumeGroupInfo, which is handed the array info. A
		/// group that is not found gives " ".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string buildVolumeGroupStatusString(VolumeGroupRef volumeGroupRef)
		{
			VolumeGroupInfo volumeGroupInfoFor = this.m_StorageArrayInfo.getVolumeGroupInfoFor(volumeGroupRef);
			if (volumeGroupInfoFor == null)
			{
				return " ";
			}
			return volumeGroupInfoFor.getVolumeGroupStateString(this.m_StorageArrayInfo);
		}

		/// <summary>
		/// Reads the label through a new VolumeGroupInfo built from the looked-up group cast to
		/// VolumeGroup.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getVolumeGroupLabelString(VolumeGroupRef volumeGroupRef)
		{
			VolumeGroupInfo volumeGroupInfoFor = this.m_StorageArrayInfo.getVolumeGroupInfoFor(volumeGroupRef);
			return new VolumeGroupInfo((VolumeGroup)volumeGroupInfoFor).getUserAssignedLabel();
		}

		/// <summary>
		/// Collects the drives in the group whose getPfa() equals flag, which is fixed at true, and
		/// groups them by tray in three parallel vectors. For each tray it then writes a bold tray
		/// label at indent 1, the tray string, a drawer id when ProfileUtil.isDriveInWembleyTray
		/// accepts the drive, and the slot list and RTR lines at indent 2. A null drive array
		/// writes a message and returns with no other output.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void insertVolumeGroupTrayInfo(VolumeGroupRef volumeGroupRef)
		{
			bool flag = true;
			java.util.Vector slotNames = new java.util.Vector();
			java.util.Vector trays = new java.util.Vector();
			java.util.Vector drives = new java.util.Vector();
			DriveInfo[] driveInfosInVolGroup = this.m_StorageArrayInfo.getDriveInfosInVolGroup(volumeGroupRef);
			if (driveInfosInVolGroup == null)
			{
				this.insert("Unable to obtain drive information from the array.", this.m_Normal, 0, true);
				return;
			}
			for (int i = 0; i < driveInfosInVolGroup.Length; i++)
			{
				Drive drive = driveInfosInVolGroup[i];
				drive.getStatus();
				if (drive.getPfa() == flag)
				{
					drive.getPhysicalLocation().getSlot();
					// Every entry is keyed by the drive's tray, so matching drives in one tray
					// collapse into a single entry and their slot names are joined with ", ".
					TrayInfo driveTray = this.m_StorageArrayInfo.getTrayInfoFor(driveInfosInVolGroup[i].getPhysicalLocation().getTrayRef());
					// Vector.indexOf compares with equals, so two drives share an entry only when
					// getTrayInfoFor returns TrayInfo objects that compare equal.
					int num = trays.indexOf(driveTray);
					if (num == -1)
					{
						// The three vectors are always appended together, so one index names the
						// same tray in each. drives keeps only the first matching drive of a tray.
						// With matching drives in slots 3 and 5 of one tray, the slot list becomes
						// "3, 5", but the drawer and RTR lines come from the slot 3 drive.
						trays.addElement(driveTray);
						slotNames.addElement(driveInfosInVolGroup[i].getDriveSlotName());
						drives.addElement(driveInfosInVolGroup[i]);
					}
					else
					{
						string slotNameList = (string)slotNames.elementAt(num);
						this.m_OneArgument[0] = driveInfosInVolGroup[i].getDriveSlotName();
						// m_OneArgument[0] is read back in the same statement. It must be used
						// before buildTrayString or any other writer of the shared array runs.
						string text = string.Concat(slotNameList, new java.lang.StringBuilder().append(", ").append(m_OneArgument[0]).toString());
						slotNames.setElementAt(text, num);
					}
				}
			}
			if (!trays.isEmpty())
			{
				for (int j = 0; j < trays.size(); j++)
				{
					TrayInfo trayInfo = (TrayInfo)trays.get(j);
					// Trays that were not found are stored as a null entry, so all such drives
					// collapse into one index. That index is skipped here and produces no output.
					if (null != trayInfo)
					{
						string slotNameList2 = (string)slotNames.get(j);
						DriveInfo driveInfo = (DriveInfo)drives.get(j);
						this.insert("Tray Label - ", this.m_Bold, 1, false);
						this.insert(this.buildTrayString(trayInfo), this.m_Normal, 0, false);
						if (ProfileUtil.isDriveInWembleyTray(driveInfo))
						{
							this.insert(", ", this.m_Normal, 0, false);
							this.insert(MessageFormat.format("Drawer id {0}", new object[]
							{
								java.lang.String.valueOf(driveInfo.getDrawerLocation())
							}), this.m_Normal, 0, true);
						}
						else
						{
							// The empty string with the line-end flag closes the tray line when no
							// drawer part is added.
							this.insert("", this.m_Normal, 0, true);
						}
						this.insert("Drive slot label - ", this.m_Bold, 2, false);
						this.insert(slotNameList2, this.m_Normal, 0, true);
						if (driveInfo != null)
						{
							this.insert("Ready to remove: ", this.m_Bold, 2, false);
							this.insert(this.getDriveReadyToRemove(driveInfo.getDriveRef()), this.m_Normal, 0, true, true);
							this.insert("RTR indicator on: ", this.m_Bold, 2, false);
							this.insert(this.getDriveRTRIndicator(driveInfo.getDriveRef()), this.m_Normal, 0, true);
						}
					}
				}
			}
		}

		/// <summary>
		/// Appends the labels of volumes without role 7 to m_StandardList, separated by ", ". The
		/// field is not cleared here, so a second call continues the list: if it already holds "A",
		/// a new label "B" makes it "A, B". num is not changed in the loop, so m_IsOnlyStandardVols
		/// is set to true on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildVolumeTypeLists(VolumeGroupRef volumeGroupRef)
		{
			int num = 0;
			VolumeInfo[] volumeInfosInVolGroup = this.m_StorageArrayInfo.getVolumeInfosInVolGroup(volumeGroupRef);
			for (int i = 0; i < volumeInfosInVolGroup.Length; i++)
			{
				string userAssignedLabel = volumeInfosInVolGroup[i].getUserAssignedLabel();
				if (userAssignedLabel.Length == 0)
				{
					userAssignedLabel = "Unnamed logical drive";
				}
				if (!volumeInfosInVolGroup[i].hasVolumeRole(7))
				{
					if (this.m_StandardList.Length == 0)
					{
						this.m_StandardList = userAssignedLabel;
					}
					else
					{
						this.m_OneArgument[0] = userAssignedLabel;
						this.m_StandardList += java.text.MessageFormat.format(", {0}", this.m_OneArgument);
					}
				}
			}
			if (num == 0)
			{
				this.m_IsOnlyStandardVols = true;
			}
		}

		/// <summary>
		/// Status codes 1 to 7 have fixed labels, and any other code gives "Unknown ". Every label
		/// ends with a trailing space except the one for code 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getDriveStatusString(Drive drive)
		{
			string text = string.Empty;
			switch (drive.getStatus().getValue())
			{
			case 1:
				text = "Optimal ";
				break;
			case 2:
				text = "Failed ";
				break;
			case 3:
				text = "Replaced ";
				break;
			case 4:
				text = "bypassed";
				break;
			case 5:
				text = "Unresponsive ";
				break;
			case 6:
				text = "Removed ";
				break;
			case 7:
				text = "Incompatible ";
				break;
			default:
				text = "Unknown ";
				break;
			}
			return text;
		}

		/// <summary>
		/// Reads the drive's ready-to-remove flag. Unlike the controller version, no status check
		/// comes first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getDriveReadyToRemove(DriveRef driveRef)
		{
			bool readyToRemove = this.m_StorageArrayInfo.getDriveInfoFor(driveRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
			if (!readyToRemove)
			{
				return "No";
			}
			return "Yes";
		}

		/// <summary>
		/// Reports whether the drive has a ready-to-remove indicator, read from the drive's RTR
		/// data.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getDriveRTRIndicator(DriveRef driveRef)
		{
			bool hasReadyToRemoveIndicator = this.m_StorageArrayInfo.getDriveInfoFor(driveRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
			if (!hasReadyToRemoveIndicator)
			{
				return "No";
			}
			return "Yes";
		}

		/// <summary>
		/// The tray type selects the label. Types 1, 7, 9 and 15 are controller enclosures. Types
		/// 5, 10, 12, 13 and 23 are decided by their slot counts: controller and drive slots give
		/// the controller-drive label, controller slots alone give the controller label, and no
		/// controller slots give a drive label. For example, type 10 with zero controller slots,
		/// zero drive slots and id -1 returns "Drive enclosure id: -1", because the -1 check there
		/// applies only when drive slots are present. Unlisted types give the error text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string buildTrayString(Tray tray)
		{
			int trayId = tray.getTrayId();
			// The id is stored as Integer.toString text, so the drive-enclosure formats print 1000
			// as "1000". The controller branch passes a boxed Integer instead, which MessageFormat
			// can print as "1,000" in an English locale.
			this.m_OneArgument[0] = java.lang.Integer.toString(trayId);
			switch (tray.getType().getValue())
			{
			case 1:
			case 7:
			case 9:
			case 15:
			{
				if (tray.getTrayId() != -1)
				{
					return MessageFormat.format("Controller at slot: {0} ", new object[]
					{
						java.lang.Integer.valueOf(tray.getTrayId())
					});
				}
				return "Controller enclosure: ";
			}
			case 2:
			case 6:
				if (trayId == -1)
				{
					return "Drive tray - ";
				}
				return MessageFormat.format("Drive enclosure id: {0}", this.m_OneArgument);
			case 3:
			case 8:
				return "Controller drive enclosure label - ";
			case 4:
				return "PCI RAID";
			case 5:
			case 10:
			case 12:
			case 13:
			case 23:
				if (tray.getNumControllerSlots() > 0)
				{
					if (tray.getNumDriveSlots() > 0)
					{
						return "Controller drive enclosure label - ";
					}
					return "Controller enclosure: ";
				}
				else
				{
					if (tray.getNumDriveSlots() <= 0)
					{
						return MessageFormat.format("Drive enclosure id: {0}", this.m_OneArgument);
					}
					if (trayId == -1)
					{
						return "Drive tray - ";
					}
					return MessageFormat.format("Drive enclosure id: {0}", this.m_OneArgument);
				}
			// For these types, controller slots alone decide the controller-drive label. Without
			// controller slots, id -1 gives the generic drive tray label.
			case 11:
			case 17:
			case 18:
			case 19:
			case 20:
				if (tray.getNumControllerSlots() > 0)
				{
					return "Controller drive enclosure label - ";
				}
				if (trayId == -1)
				{
					return "Drive tray - ";
				}
				return MessageFormat.format("Drive enclosure id: {0}", this.m_OneArgument);
			case 16:
				return MessageFormat.format("Drive enclosure id: {0}", this.m_OneArgument);
			}
			return "ERROR - Unable to obtain component information.";
		}

		/// <summary>
		/// Scans the controller's drive interfaces. For each one of interface type 2 whose fibre
		/// data reports a channel miswire, its channel is collected. Channels 1 and 4 give "1, 4".
		/// No interfaces at all gives the literal "empty", while interfaces with no miswire give "
		/// ". The first channel is plain Integer.toString text, and later ones go through
		/// MessageFormat's number formatting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string buildMiswireChannelIdString(Controller controller)
		{
			bool flag = true;
			string text = string.Empty;
			IOInterfaceTypeData[] driveInterfaces = controller.getDriveInterfaces();
			if (driveInterfaces.Length == 0)
			{
				return "empty";
			}
			for (int i = 0; i < driveInterfaces.Length; i++)
			{
				if (driveInterfaces[i].getInterfaceType().getValue() == 2)
				{
					FibreInterface fibre = driveInterfaces[i].getFibre();
					if (fibre.getChanMiswire() == flag)
					{
						int channel = fibre.getChannel();
						if (text.Length == 0)
						{
							text = text + java.lang.Integer.toString(channel);
						}
						else
						{
							text = text + java.text.MessageFormat.format(", {0}", new object[]
							{
								java.lang.Integer.valueOf(channel)
							});
						}
					}
				}
			}
			if (text.Length == 0)
			{
				return " ";
			}
			return text;
		}

		/// <summary>
		/// Tries support CRU, fan, power supply and thermal sensor in that order and takes the
		/// first match's location string. Anything else keeps "Not Available". This set and order
		/// differ from those used by getTrayStringForRef.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getPhysicalLocationString(ComponentRef componentRef)
		{
			string text = "Not Available";
			SupportCRUInfo supportCRUInfoFor = this.m_StorageArrayInfo.getSupportCRUInfoFor(componentRef);
			if (supportCRUInfoFor != null)
			{
				text = supportCRUInfoFor.getPhysicalLocationString();
			}
			else
			{
				FanInfo fanInfoFor = this.m_StorageArrayInfo.getFanInfoFor(componentRef);
				if (fanInfoFor != null)
				{
					text = fanInfoFor.getPhysicalLocationString();
				}
				else
				{
					PowerSupplyInfo powerSupplyInfoFor = this.m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef);
					if (powerSupplyInfoFor != null)
					{
						text = powerSupplyInfoFor.getPhysicalLocationString();
					}
					else
					{
						ThermalSensorInfo thermalSensorInfoFor = this.m_StorageArrayInfo.getThermalSensorInfoFor(componentRef);
						if (thermalSensorInfoFor != null)
						{
							text = thermalSensorInfoFor.getPhysicalLocationString();
						}
					}
				}
			}
			return text;
		}

		/// <summary>
		/// The three checks are not chained with else, so a later match overwrites an earlier one:
		/// thermal sensor wins over interconnect CRU, which wins over support CRU. "Unknown "
		/// remains when none match. Each matching lookup runs twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getComponentRequiringService(devmgr.versioned.symbol.ComponentRef componentRef)
		{
			StorageArrayInfo storageArrayInfo = this.m_StorageArrayInfo;
			string text = "Unknown ";
			if (storageArrayInfo.getSupportCRUInfoFor(componentRef) != null)
			{
				SupportCRUInfo supportCRUInfoFor = storageArrayInfo.getSupportCRUInfoFor(componentRef);
				text = supportCRUInfoFor.getName();
			}
			if (storageArrayInfo.getInterconnectCRUInfoFor(componentRef) != null)
			{
				InterconnectCRUInfo interconnectCRUInfoFor = storageArrayInfo.getInterconnectCRUInfoFor(componentRef);
				text = interconnectCRUInfoFor.getName();
			}
			if (storageArrayInfo.getThermalSensorInfoFor(componentRef) != null)
			{
				ThermalSensorInfo thermalSensorInfoFor = storageArrayInfo.getThermalSensorInfoFor(componentRef);
				text = thermalSensorInfoFor.getName();
			}
			return text;
		}

		/// <summary>
		/// Component types 86, 87 and 88 answer "Already removed." without a lookup. Type 89 reads
		/// the interconnect CRU's flag. Types 90 and 97 read the support CRU's flag, falling back
		/// to the CRU found by getSupportCRUForSubcomponent. Any other type, or a 90/97 component
		/// found by neither lookup, leaves readyToRemove false and gives "No".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getXBBReadyToRemove(ComponentRef componentRef, int componentType)
		{
			bool readyToRemove = false;
			switch (componentType)
			{
			case 86:
			case 87:
			case 88:
				return "Already removed.";
			case 89:
			{
				InterconnectCRUInfo interconnectCRUInfoFor = this.m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef);
				readyToRemove = interconnectCRUInfoFor.getRtrAttributes().getRtrAttributeData().getReadyToRemove();
				break;
			}
			case 90:
			case 97:
			{
				SupportCRUInfo supportCRUInfoFor = this.m_StorageArrayInfo.getSupportCRUInfoFor(componentRef);
				if (supportCRUInfoFor != null)
				{
					readyToRemove = supportCRUInfoFor.getRtrAttributes().getRtrAttributeData().getReadyToRemove();
				}
				else if (this.getSupportCRUForSubcomponent(componentRef) != null)
				{
					SupportCRUInfo supportCRUForSubcomponent = this.getSupportCRUForSubcomponent(componentRef);
					readyToRemove = supportCRUForSubcomponent.getRtrAttributes().getRtrAttributeData().getReadyToRemove();
				}
				break;
			}
			}
			if (!readyToRemove)
			{
				return "No";
			}
			return "Yes";
		}
	}
}
