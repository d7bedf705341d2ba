/*
 * Builds a plain-text detailed-information report about one storage array event, such as a failed
 * battery, power supply, controller, volume group or a volume off its preferred path. Each builder
 * looks up the component in m_StorageArrayInfo from a reference taken from a FailureTypeEntry or
 * event object, then makes a fixed run of insert calls. Most pairs are a bold label with
 * NO_NEWLINE followed by a normal value with ADD_NEWLINE, so the order of calls is the order of
 * lines in the report. insert drops the style and hands text, indent and newline flag to
 * buildDetailedInfoString. When a lookup finds nothing, the builder writes an error line or writes
 * nothing and stops early.
 */
using System;
using System.Reflection;
using System.IO;
using IKVM.Attributes;
using com.galdalor.apps.scom;
using devmgr.versioned.symbol;
using java.lang;
using java.text;
using java.sql;
using java.util;


namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{
		/// <summary>
		/// Shared scratch argument array for MessageFormat. The controller and preferred-path
		/// builders overwrite slot 0 before each format, so it must have at least one slot, and its
		/// contents last only until the next format call.
		/// </summary>
		private object[] m_OneArgument;
		private object[] m_TwoArguments;
		private object[] m_ThreeArguments;

		/// <summary>
		/// Style names passed to insert; insert discards its style argument, so these values do not
		/// change the built text.
		/// </summary>
		private string m_Normal;
		private string m_Bold;
		private string m_StandardList;
		private string m_PrimaryList;
		private string m_SecondaryList;
		private bool m_IsOnlyStandardVols;
		private string m_DetailedInfoString;

		private bool m_SupportCRUErrorGrouped;
		[Signature("Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;")]
		private ArrayList m_FailedLeftSupportCRUErrors;
		[Signature("Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;")]
		private ArrayList m_FailedRightSupportCRUErrors;
		[Signature("Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;")]
		private ArrayList m_RemovedLeftSupportCRUErrors;
		[Signature("Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;")]
		private ArrayList m_RemovedRightSupportCRUErrors;
		[Signature("Ljava/util/ArrayList<Ldevmgr/versioned/symbol/FailureTypeEntry;>;")]
		private ArrayList m_RemovedTempSensors;
		private ObjectBundle m_Bundle;
		private string m_SystemName;
		private int m_FailureId;

		/// <summary>
		/// Source of every component lookup below; it must be set before any builder runs, because
		/// each builder dereferences it first.
		/// </summary>
		private StorageArrayInfo m_StorageArrayInfo;
		private MirrorProxyVolumeInfo m_MirrorProxyInfo;
		// No broker is set here, so remote arrays are not named.
		private ServiceBroker m_ServiceBroker;

		private StorageArrayFacade m_Facade;

		private string getUserAssignedLabel(Volume volume)
		{
			// Returns the label's raw value rendered by Util.getHexString, not the label as
			// readable text.
			return Util.getHexString(volume.getLabel().getValue());
		}

		internal const string NORMAL_STYLE = "NormalStyle";

		internal const string BOLD_STYLE = "BoldStyle";

		/// <summary>
		/// ADD_NEWLINE ends the current report line; NO_NEWLINE lets the next insert continue it,
		/// which is how the "label: value" pairs are built.
		/// </summary>
		protected internal const bool ADD_NEWLINE = true;

		protected internal const bool NO_NEWLINE = false;

		/// <summary>
		/// Indent levels passed through to buildDetailedInfoString; component headers use NO_INDENT
		/// and their detail lines use INDENT_ONE.
		/// </summary>
		protected internal const int NO_INDENT = 0;

		protected internal const int INDENT_ONE = 1;

		protected internal const int INDENT_TWO = 2;

		protected internal const int INDENT_THREE = 3;

		/// <summary>
		/// Tray component index into getTrayStringForRef
		/// </summary>
		private const int COMPONENT = 0;

		/// <summary>
		/// Tray component index into getTrayStringForRef
		/// </summary>
		private const int XBB_COMPONENT = 1;

		/// <summary>
		/// Tray component index into getTrayStringForRef
		/// </summary>
		private const int DRIVE = 2;

		/// <summary>
		/// Drive state index
		/// </summary>
		private const int FAILED_DRIVE = 0;

		/// <summary>
		/// Drive state index
		/// </summary>
		private const int MISSING_DRIVE = 1;

		/// <summary>
		/// Drive state index
		/// </summary>
		private const int EVACUATION_PENDING = 2;

		private const int DATA_RATE_ONE_HUNDRED_MB = 100;

		private const string LINK_RATE_ONE_GB = "1.06";

		private const int DATA_RATE_TWO_HUNDRED_MB = 200;

		private const string LINK_RATE_TWO_GB = "2.12";

		private const int DATA_RATE_FOUR_HUNDRED_MB = 400;

		private const string LINK_RATE_FOUR_GB = "4.125";

		/// <summary>
		/// LOCATION_TOP and LOCATION_LEFT share 0 and LOCATION_BOTTOM and LOCATION_RIGHT share 1,
		/// while the ESM location values below start at 1.
		/// </summary>
		private const int LOCATION_TOP = 0;

		private const int LOCATION_BOTTOM = 1;

		private const int LOCATION_LEFT = 0;

		private const int LOCATION_RIGHT = 1;

		public const int ESM_LOCATION_LEFT = 1;

		public const int ESM_LOCATION_RIGHT = 2;

		//------------------------------------------------------------------------------
		// insert - adds the text to the detailed information area.
		//------------------------------------------------------------------------------
		internal virtual void insert(string text, string style, int indentLevel, bool append)
		{
			// The style is not forwarded; only text, indent and the newline flag reach the string
			// builder.
			buildDetailedInfoString(text, indentLevel, append != false);
		}

		/// <summary>
		/// This procedure inserts the volume group or storage array name that this event is
		/// against.
		///
		/// Format: Storage Array - array name | Volume Group - volume group name 
		/// </summary>
		protected internal virtual void insertArrayName()
		{
			string name = m_StorageArrayInfo.getUserAssignedLabel();
			object[] arguments = new object[]{name};
			// Records the label as a side effect, so m_SystemName holds the array name once this
			// has run; a label "A1" yields the line "Storage Array - A1".
			m_SystemName = name;
			insert(java.text.MessageFormat.format("Storage Array - {0}", arguments), m_Bold, NO_INDENT, ADD_NEWLINE);
		}

		/// <summary>
		/// This procedure determines what type of information should be built, sets up the common
		/// component field of failure type if it is applicable, and calls the procedure that builds
		/// the appropriate type of detailed information.
		/// </summary>
		private void buildComponentInfo(ComponentRef componentRef, int failureType)
		{
			StorageArrayInfo arrayInfo = m_StorageArrayInfo;

			// The header stays open (NO_NEWLINE) so the label and status written by
			// buildComponentLabelandStatus finish the same line.
			insert("Component Reporting Error - ", m_Bold, NO_INDENT, NO_NEWLINE);
			buildComponentLabelandStatus(componentRef);

			insertLocation(componentRef);

			// Types 7 and 8 add a tray label line; the listed codes add ready-to-remove lines; any
			// other type adds nothing from this switch.
			switch (failureType)
			{
				case 7:
				case 8:
				{
					insert(java.text.MessageFormat.format("Tray Label - {0}", new object[]{getTrayStringForRef(componentRef, COMPONENT)}), m_Normal, NO_INDENT, ADD_NEWLINE);
					break;
				}

				case 1:
				case 2:
				case 4:
				case 5:
				case 34:
				case 37:
				case 46:
				case 60:
				case 66:
				case 83:
				case 84:
				case 85:
				case 103:
				case 104:
				case 108:
				case 121:
				case 206:
				case 208:
				case 343:
				case 344:
				case 393:
				case 399:
				case 400:
				{
					// Type 83 gets no ready-to-remove line. Types 66, 84, 83 and 85 get no RTR
					// indicator line. For example, 85 prints only ready-to-remove, 83 prints
					// neither, and 1 prints both.
					if (failureType != 83)
					{
						insert("Ready to remove: ", m_Bold, INDENT_ONE, NO_NEWLINE);
						insert(getComponentReadyToRemove(componentRef, failureType), m_Normal, NO_INDENT, ADD_NEWLINE, true);
					}

					if (failureType != 66 && failureType != 84)
					{
						if (failureType != 83 && failureType != 85)
						{
							insert("RTR indicator on: ", m_Bold, INDENT_ONE, NO_NEWLINE);
							insert(getComponentRTRIndicator(componentRef, failureType), m_Normal, NO_INDENT, ADD_NEWLINE);
						}
					}
					break;
				}
			}

			// For types 66 and 83 the ESM for the component is located, and removed temperature
			// sensors on that same ESM are reported.
			if (failureType == 66 || failureType == 83)
			{
				EsmInfo esm = m_StorageArrayInfo.getEsmInfoFor(componentRef);
				if (esm != null)
				{
					TrayRef trayRef = esm.getPhysicalLocation().getTrayRef();
					int esmSlot = esm.getPhysicalLocation().getSlot();
					if (m_RemovedTempSensors != null && m_RemovedTempSensors.size() > 0)
					{
						for (int index = 0; index < m_RemovedTempSensors.size(); index++)
						{
							FailureTypeEntry failureEntry = (FailureTypeEntry) m_RemovedTempSensors.get(index);
							ThermalSensorInfo thermalSensorInfo = arrayInfo.getThermalSensorInfoFor(failureEntry.getTempSensorRemoved());
							// A sensor matches when its ESM has the same slot and its tray ref
							// token is byte-for-byte equal (Arrays.equals) to this ESM's tray.
							if (m_StorageArrayInfo.getEsmInfoFor(thermalSensorInfo.getThermalSensorRef()).getPhysicalLocation().getSlot() == esmSlot && java.util.Arrays.equals(thermalSensorInfo.getPhysicalLocation().getTrayRef().getRefToken(), trayRef.getRefToken()))
							{
								// The subcomponent value printed is the ESM slot number, and the
								// sensor name follows on the same line.
								insert(java.text.MessageFormat.format("Subcomponent affected: {0}", new object[]{Integer.valueOf(esmSlot)}), m_Bold, INDENT_ONE, NO_NEWLINE);
								insert("Temperature sensor removed: " + thermalSensorInfo.getName(), m_Normal, NO_INDENT, ADD_NEWLINE);
								// Only the first matching sensor is reported; the method ends
								// here.
								return;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// This procedure builds detailed information about a battery that has failed or hit a warning
		/// threshold or has no matching drive installed.  It inserts the information into the
		/// Details component of the DSMP UI.
		/// </summary>
		private void buildBatteryInfo(FailureTypeEntry failureEntry)
		{
			ComponentRef componentRef = null;
			int failureType = failureEntry.getRecFailureType().getValue();
			// Each failure type maps to the entry getter holding the battery reference. A type not
			// listed leaves componentRef null, which produces the error line below.
			switch (failureType)
			{
				case 5:
				{
					componentRef = failureEntry.getBatteryWarn();
					break;
				}
				case 6:
				{
					componentRef = failureEntry.getBatteryFail();
					break;
				}

				case 67:
				{
					componentRef = failureEntry.getBatteryRemoved();
					break;
				}

				case 91:
				{
					componentRef = failureEntry.getBatteryStatUnknown();
					break;
				}

				case 103:
				{
					componentRef = failureEntry.getBatteryConfigMismatch();
					break;
				}

				case 176:
				{
					componentRef = failureEntry.getBatteryCapacityWarn();
					break;
				}

				case 254:
				{
					componentRef = failureEntry.getBatteryExpired();
					break;
				}
			}

			// Both a missing reference and a reference that does not resolve to a BatteryInfo end
			// the method after one error line.
			if (componentRef == null || m_StorageArrayInfo.getObjectInfoFor(componentRef, typeof(BatteryInfo)) == null)
			{
				insert("Cannot retrieve the component reference for the battery.", m_Normal, 0, true);
				return ;
			}

			BatteryInfo batteryInfo = (BatteryInfo) m_StorageArrayInfo.getObjectInfoFor(componentRef, typeof(BatteryInfo));

			insert("Component Reporting Error - ", m_Bold, NO_INDENT, NO_NEWLINE);

			string batLocation;
			// With a non-empty slot name the line reads "<battery label> - Location (slot):
			// <slot>"; otherwise the single-battery form is used.
			if (batteryInfo.getLocationSlotName() != null && batteryInfo.getLocationSlotName().Length > 0)
			{
				batLocation = batteryInfo.getBatteryLabel() + " - Location (slot): " + batteryInfo.getLocationSlotName();
			}
			else
			{
				batLocation = "Single battery: " + batteryInfo.getLocationSlotName();
			}

			insert(batLocation, m_Normal, NO_INDENT, ADD_NEWLINE);

			// The status printed is the numeric status value converted to a string, not a
			// descriptive name.
			string status = Integer.toString(batteryInfo.getStatus().getValue());
			object[] arguments = new object[1] { status };
			insert(java.text.MessageFormat.format("Status: {0}", arguments), m_Bold, INDENT_ONE, ADD_NEWLINE);

			insert("Location - ", m_Bold, INDENT_ONE, NO_NEWLINE);

			// The enclosure id is the slot of the battery's top parent that has location
			// information.
			string enclosureId = Integer.toString(JALUtil.getTopParentWithLocation(batteryInfo).getLocationInfo().getSlot());
			string batLocationText;

			// The controller slot form is used only when that top parent has a name and the
			// battery has a parent controller; otherwise the enclosure id is shown.
			if (JALUtil.getTopParentWithLocation(batteryInfo).getName() != null && batteryInfo.getParentControllerRef() != null)
			{
				string slot = m_StorageArrayInfo.getControllerInfoFor(batteryInfo.getParentControllerRef()).getControllerSlotName();
				batLocationText = "Controller at slot: ( " + slot + " )";
			}
			else
				batLocationText = "Battery in enclosure - " + enclosureId;

			insert(batLocationText, m_Normal, NO_INDENT, ADD_NEWLINE);

			// The smart battery line appears only for types 5, 6 and 254.
			if (failureType == 5 || failureType == 6 || failureType == 254)
			{
				insert("Smart Battery - ", m_Bold, INDENT_ONE, NO_NEWLINE);
				insert(!m_StorageArrayInfo.getFeatureParameters().getSmartBatteryTechnology() ? "No" : "Yes", m_Normal, NO_INDENT, ADD_NEWLINE);
			}

			insert("Ready to remove: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			// Both RTR flags come from the battery's RTR attribute data and are printed as "Yes"
			// or "No".
			int isRTR = batteryInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove() ? 1 : 0;
			insert(isRTR == 0 ? "No" : "Yes", m_Normal, NO_INDENT, ADD_NEWLINE, true);
			int hasRTRIndicator = batteryInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator() ? 1 : 0;
			insert("RTR indicator on: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert((hasRTRIndicator == 0 ? "No" : "Yes"), m_Normal, NO_INDENT, ADD_NEWLINE);
		}

		/// <summary>
		/// This procedure builds detailed information about a power supply or battery that has
		/// failed or hit a warning threshold.  It inserts the information into the
		/// Details component of the DSMP UI.
		/// </summary>
		private void buildPowerSupplyInfo(FailureTypeEntry failureEntry)
		{
			ComponentRef componentRef = null;
			int failureType = failureEntry.getRecFailureType().getValue();
			// Failure types 2, 85 and 376 select the power supply getter. Any other type, or a
			// reference that does not resolve, ends the method with no output at all, unlike the
			// battery builder.
			switch (failureType)
			{
				case 2:
				{
					componentRef = failureEntry.getPowerSupplyFail();
					break;
				}

				case 85:
				{
					componentRef = failureEntry.getPowerSupplyRemoved();
					break;
				}

				case 376:
				{
					componentRef = failureEntry.getPowerSupplyInvalid();
					break;
				}
			}

			if (componentRef == null || m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef) == null)
			{
				return ;
			}

			PowerSupplyInfo powerSupplyInfo = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef);

			insert("Component Reporting Problem", m_Bold, NO_INDENT, NO_NEWLINE);
			string positionSlot = powerSupplyInfo.getPositionName();
			object[] arguments = new object[]{positionSlot};
			insert(java.text.MessageFormat.format("Power supply location: {0} ", arguments), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Status: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			// Type 376 prints the literal "invalid" in place of the power supply's own status
			// string.
			if (failureType == 376)
			{
				insert("invalid", m_Normal, NO_INDENT, ADD_NEWLINE);
			}
			else
			{
				insert(powerSupplyInfo.getStatusString(), m_Normal, NO_INDENT, ADD_NEWLINE);
			}

			insert("Location - ", m_Bold, INDENT_ONE, NO_NEWLINE);
			object[] argument = new object[2];

			argument[0] = JALUtil.getTopParentWithLocation(powerSupplyInfo).getPositionName();
			if (JALUtil.getTopParentWithLocation(powerSupplyInfo).getName() != null)
			{
				argument[1] = JALUtil.getTopParentWithLocation(powerSupplyInfo).getName();
				insert(java.text.MessageFormat.format("Component Location Info: ", argument), m_Normal, NO_INDENT, ADD_NEWLINE);
			}
			else
				insert(java.text.MessageFormat.format("Controller at slot: ", argument), m_Normal, NO_INDENT, ADD_NEWLINE);

			// The service line shows the power supply's physical location string.
			insert("Component requiring service ", m_Bold, NO_INDENT, NO_NEWLINE);
			insert(powerSupplyInfo.getPhysicalLocationString(), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Ready to remove: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(!powerSupplyInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove() ? "No" : "Yes", m_Normal, NO_INDENT, ADD_NEWLINE, true);
			insert("RTR indicator on: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert((!powerSupplyInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator() ? "No" : "Yes"), m_Normal, NO_INDENT, ADD_NEWLINE);
		}

		/// <summary>
		///   This procedure builds detailed information about a storage array component that is not on a preferred path
		/// and inserts it into the Details
		///         component of the ICS UI.  It also builds some information that should be taken
		/// care of expeditiously but is not considered an error.
		/// </summary>
		private void buildOnNonPreferredPathVolumeInfo(NotOnPreferredPath nopp)
		{
			// Only the preferred owner is looked up; if it does not resolve, an error line without
			// a newline is the only output.
			ControllerInfo cInfo = m_StorageArrayInfo.getControllerInfoFor(nopp.getPreferredOwner());
			if (cInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return ;
			}

			m_OneArgument[0] = cInfo.getControllerSlotName();
			insert(java.text.MessageFormat.format("Preferred controller: {0}", m_OneArgument), m_Bold, NO_INDENT, ADD_NEWLINE);
			// The current controller is taken to be the other slot: a preferred slot of 1 gives 2,
			// and any other slot gives 1.
			int otherSlot = (cInfo.getLocationInfo().getSlot() == 1 ? 2 : 1);
			m_OneArgument[0] = ControllerInfo.getControllerSlotName(otherSlot);
			insert(java.text.MessageFormat.format("Current controller: {0}", m_OneArgument), m_Bold, NO_INDENT, ADD_NEWLINE);

			AbstractVolRef[] volumeRef = nopp.getVolumes();

			// Maps each volume group to a comma-separated string of its volume labels. Runs of
			// consecutive volumes in one group collect in volumeLabels and are flushed into the
			// map when the group changes. Because it is a TreeMap, groups print in VolumeGroupInfo
			// compareTo order, not in arrival order.
			TreeMap volGrpToNames = new TreeMap();
			StringBuffer volumeLabels = new StringBuffer();
			VolumeGroupInfo previousVolumeGroup = null;
			// Seeds previousVolumeGroup with the first volume that resolves, so that volume does
			// not trigger an empty flush.
			foreach (AbstractVolRef firstRef in volumeRef)
			{
				VolumeInterface firstVolume = m_StorageArrayInfo.getVolumeInterfaceFor(firstRef);
				if (firstVolume != null)
				{
					previousVolumeGroup = firstVolume.getVolumeGroupInfo();
					break;
				}
			}

			for (int volNum = 0; volNum < volumeRef.Length; volNum++)
			{
				VolumeInterface volume = m_StorageArrayInfo.getVolumeInterfaceFor(volumeRef[volNum]);
				if (volume == null)
				{
					continue;
				}

				// A group change flushes the current run. Refs that do not resolve are skipped
				// without affecting the grouping.
				if (volume.getVolumeGroupInfo().compareTo(previousVolumeGroup) != 0)
				{
					// Finished one volume group starting another (or did the last volume) So write
					// out the current volume group and volumes.
					if (volumeLabels.length() > 0)
					{
						// If a group appears again after another group, the new run is appended.
						// For example, A(g1), B(g1), C(g2), D(g1) ends with g1 -> "A, B, D" and g2
						// -> "C".
						if (volGrpToNames.size() > 0 && volGrpToNames.containsKey(previousVolumeGroup))
						{
							string labels = ((string) volGrpToNames.get(previousVolumeGroup));
							// The buffer itself is the format argument; MessageFormat renders it
							// through its string form.
							m_OneArgument[0] = volumeLabels;
							volGrpToNames.put(previousVolumeGroup, labels + java.text.MessageFormat.format(", {0}", m_OneArgument));
						}
						else
						{
							volGrpToNames.put(previousVolumeGroup, volumeLabels.toString());
						}
						volumeLabels = new StringBuffer();
					}
					// Set up for the next volume group
					previousVolumeGroup = volume.getVolumeGroupInfo();
				}

				string volumeLabel = volume.getDisplayLabel();
				// Empty display labels are replaced so the list never contains a blank entry.
				if (volumeLabel.Length == 0)
					volumeLabel = "Unnamed logical drive";
				// Add formatting of volume into the Volume Group having changed.
				if (volumeLabels.length() == 0)
				{
					volumeLabels.append(volumeLabel);
				}
				else
				{
					m_OneArgument[0] = volumeLabel;
					volumeLabels.append(java.text.MessageFormat.format(", {0}", m_OneArgument));
				}
			} // end for through the volumes

			// Write out the last volume group that has been found

			if (volumeLabels.length() > 0)
			{
				if (volGrpToNames.size() > 0 && volGrpToNames.containsKey(previousVolumeGroup))
				{
					string labels = ((string) volGrpToNames.get(previousVolumeGroup));
					m_OneArgument[0] = volumeLabels;
					volGrpToNames.put(previousVolumeGroup, labels + java.text.MessageFormat.format(", {0}", m_OneArgument));
				}
				else
				{
					volGrpToNames.put(previousVolumeGroup, volumeLabels.toString());
				}
			}

			// now write out the Volume Group and volumes so this information is formatted properly

			Iterator keysIter = volGrpToNames.entrySet().iterator();
			// Each map entry writes two lines: the group label, then its indented volume list.
			while (keysIter.hasNext())
			{
				Map.Entry curEntry = (Map.Entry) keysIter.next();
				insert("Affected volume group - ", m_Bold, NO_INDENT, NO_NEWLINE);
				insert(((VolumeGroupInfo) curEntry.getKey()).getUserAssignedLabel(), m_Normal, NO_INDENT, ADD_NEWLINE);
				insert("Volume - ", m_Bold, INDENT_ONE, NO_NEWLINE);
				insert((string) curEntry.getValue(), m_Normal, NO_INDENT, ADD_NEWLINE);
			}
		} // end buildOnNonPreferredPathVolumeInfo()

		/// <summary>
		///  This procedure builds detailed information about a controller that has failed or hit a warning
		///  threshold.  It inserts the information into the Details component of the DSMP UI
		/// </summary>
		/// <param name="controllerRef">- Reference to the controller requiring service</param>
		/// <param name="isOptimized">- When true, the ready-to-remove information is included.</param>
		///  
		private void buildControllerInfo(ControllerRef controllerRef, bool isOptimized)
		{
			// The flag is converted to 0 or 1 and tested below; only a true isOptimized adds the
			// ready-to-remove section.
			int optimized = isOptimized ? 1 : 0;
			ControllerInfo controllerInfo = m_StorageArrayInfo.getControllerInfoFor(controllerRef);
			if (controllerInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return ;
			}

			insert("Component Reporting Error - ", m_Bold, NO_INDENT, NO_NEWLINE);
			string sn = controllerInfo.getSerialNumber();

			// The slot name is looked up again through the controller's own ref, and the resulting
			// label is reused for the service line.
			m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(controllerInfo.getControllerRef()).getControllerSlotName();
			string contLabel = java.text.MessageFormat.format("Controller in slot: {0}", m_OneArgument);
			insert(contLabel, m_Normal, NO_INDENT, ADD_NEWLINE);
			string status = getControllerStatusString(controllerInfo);
			insert(java.text.MessageFormat.format("Status: {0}", new object[]{status}), m_Bold, INDENT_ONE, ADD_NEWLINE);

			insert("Location - ", m_Bold, INDENT_ONE, NO_NEWLINE);
			object[] argument = new object[2];
			argument[0] = getControllerTrayAndIDString(controllerRef);
			// When the controller's top located parent has a name, the enclosure form is written;
			// otherwise the tray-and-ID string stands alone.
			if (JALUtil.getTopParentWithLocation(new ControllerInfo(controllerInfo)).getName() != null)
			{
				argument[1] = contLabel;
				insert(java.text.MessageFormat.format("Enclosure id {0} ", argument), m_Normal, NO_INDENT, ADD_NEWLINE);
			}
			else insert(getControllerTrayAndIDString(controllerRef), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert(java.text.MessageFormat.format("Replacement part number: {0} ", new object[]{controllerInfo.getOemPartNumber()}), m_Bold, INDENT_ONE, ADD_NEWLINE);

			insert(java.text.MessageFormat.format("Board id: {0}", new object[]{controllerInfo.getBoardID()}), m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(controllerInfo.getBoardID(), m_Normal, NO_INDENT, ADD_NEWLINE);
			if (controllerInfo.getSubmodelSupported())
			{
				insert("Submodel id - ", m_Bold, INDENT_ONE, NO_NEWLINE);
				insert(controllerInfo.getBoardSubmodelID(), m_Normal, NO_INDENT, ADD_NEWLINE);
			}
			insert("Serial number - ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(sn, m_Normal, NO_INDENT, ADD_NEWLINE);
			insert("Component requiring service ", m_Bold, NO_INDENT, NO_NEWLINE);
			insert(contLabel, m_Normal, NO_INDENT, ADD_NEWLINE);

			if (optimized != 0)
			{
				insert("Ready to remove: ", m_Bold, INDENT_ONE, NO_NEWLINE);
                insert(getControllerReadyToRemove(controllerRef), m_Normal, NO_INDENT, ADD_NEWLINE, true);

				// The RTR indicator line is left out when the controller status value is 3.
				if (controllerInfo.getStatus().getValue() != 3)
				{
					insert("RTR indicator on: ", m_Bold, INDENT_ONE, NO_NEWLINE);
                    insert(getControllerRTRIndicator(controllerRef), m_Normal, NO_INDENT,ADD_NEWLINE);
				}
			}
		}

		/// <summary>
		///  This procedure builds detailed information about an IOC Diag that has failed and inserts it
		///  into the Details component of the DSMP UI
		/// </summary>
		/// <param name="controllerRef">- Reference to the controller requiring service</param>
		public virtual void buildIOCDiagInfo(ControllerRef controllerRef)
		{
			// Same lookup and error path as buildControllerInfo. In this builder the status line
			// is in normal style, and both RTR lines are always written from the controller's RTR
			// attribute data.
			ControllerInfo controllerInfo = m_StorageArrayInfo.getControllerInfoFor(controllerRef);

			if (controllerInfo == null)
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
				return ;
			}

			insert("Component Reporting Error - ", m_Bold, NO_INDENT, NO_NEWLINE);

			m_OneArgument[0] = controllerInfo.getControllerSlotName();
			string contLabel = java.text.MessageFormat.format("Controller label: {0} ", m_OneArgument);
			insert(contLabel, m_Normal, NO_INDENT, ADD_NEWLINE);

			string status = getControllerStatusString(controllerInfo);
			string text = java.text.MessageFormat.format("Status: {0}", new object[]{status});
			insert(text, m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Location - ", m_Bold, INDENT_ONE, NO_NEWLINE);
			object[] argument = new object[2];
			argument[0] = getControllerTrayAndIDString(controllerRef);
			if (JALUtil.getTopParentWithLocation(controllerInfo).getName() != null)
			{
				argument[1] = contLabel;
				insert(java.text.MessageFormat.format("Enclosure id {0} ", argument), m_Normal, NO_INDENT, ADD_NEWLINE);
			}
			else insert(getControllerTrayAndIDString(controllerRef), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Replacement part number: {0} ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(controllerInfo.getOemPartNumber(), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Component requiring service ", m_Bold, NO_INDENT, NO_NEWLINE);
			insert(java.text.MessageFormat.format("Controller label: {0} ", new object[]{controllerInfo.getControllerSlotName()}), m_Normal, NO_INDENT, ADD_NEWLINE);

			insert("Ready to remove: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(!controllerInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove()?"No":"Yes", m_Normal, NO_INDENT, ADD_NEWLINE, true);

			insert("RTR indicator on: ", m_Bold, INDENT_ONE, NO_NEWLINE);
			insert(!controllerInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator() ? "No" : "Yes", m_Normal, NO_INDENT, ADD_NEWLINE);
		}

		/// <summary>
		/// This procedure builds detailed information about a volume group that has
		/// failed or hit a warning threshold.  It inserts the information into the
		/// Details component of the ICS UI.
		/// </summary>
		/// <param name="volGroupRef">the volume group this event is against</param>
		/// <param name="driveSpecific">true if this event is about 1 or more drive.</param>
		/// <param name="volGroupState">the state of the volume group as known to the agent at the time of this event being created.</param>
		private void buildVolumeGroupFailureInfo(VolumeGroupRef volGroupRef, int driveSpecific, string volGroupState)
		{
			// A missing volume group writes one message without a newline and stops.
			VolumeGroupInfo volInfo = m_StorageArrayInfo.getVolumeGroupInfoFor(volGroupRef);
			if (volInfo == null)
			{
				insert("Exiting from buildArrayInfo because the arrayInfo was not found.", m_Normal, NO_INDENT, NO_NEWLINE);
				return ;
			}
			string coreSystemName = volInfo.getUserAssignedLabel();
			int state = volInfo.getState().getValue();
			bool offline = volInfo.getOffline();
			string volGroupStatus = volInfo.getVolumeGroupStateString(volInfo.getState().getValue());

			insert("Component Reporting Error - ", m_Normal, NO_INDENT, NO_NEWLINE);
			insert("Detail - " + coreSystemName, m_Normal, NO_INDENT, ADD_NEWLINE);
			insert("Detail - Status code: " + state, m_Normal, NO_INDENT, ADD_NEWLINE);
			// The status shown is the caller-supplied state string, while the line above shows the
			// numeric state read from the array.
			insert("Detail - Status: " + volGroupState, m_Normal, NO_INDENT, ADD_NEWLINE);
			insert("Detail - Offline: " + (offline ? "true" : "false"), m_Normal, NO_INDENT, ADD_NEWLINE);

			int stateCheck;
			string text;
			// Only FAILED_DRIVE (0) selects drive status 2 and the failed-drive label. Any other
			// value, including MISSING_DRIVE or EVACUATION_PENDING, selects status 6 and the
			// missing-drive label.
			if (driveSpecific == FAILED_DRIVE)
			{
				stateCheck = 2;
				text = "Failed drive(s): ";
			}
			else
			{
				stateCheck = 6;
				text = "Missing drives: ";
			}

			// Build list of drives in the specified state.
			ArrayList drivesInState = new ArrayList();
			DriveInfo[] driveInfo = m_StorageArrayInfo.getDriveInfosInVolGroup(volGroupRef);
			// A null or empty drive array leaves drivesInState empty, so nothing is written after
			// the Offline line.
			if (driveInfo != null && driveInfo.Length > 0)
			{
				foreach (DriveInfo driveInfoElement in driveInfo)
				{
					int driveInfoStatus = driveInfoElement.getStatus().getValue();
					if (driveInfoStatus == stateCheck)
					{
						drivesInState.add(driveInfoElement);
					}
				}
			}

			if (drivesInState.size() > 0)
			{
				insert("Component requiring service ", m_Normal, NO_INDENT, NO_NEWLINE);
				insert(text, m_Bold, INDENT_ONE, NO_NEWLINE);

				// The flag puts ", " only between drives that have a label. Drives X, a null
				// label, then Y print as "X, Y", since the null is skipped before any comma.
				int firstDrive = 1;
				Iterator iterDrives = drivesInState.iterator();
				while (iterDrives.hasNext())
				{
					devmgr.versioned.symbol.Drive drive = (devmgr.versioned.symbol.Drive) iterDrives.next();

					string label = buildDriveLocationString(drive.getDriveRef());
					if (label == null)
					{
						continue;
					}

					if (firstDrive != 0)
						firstDrive = 0;
					else
						insert(", ", m_Normal, NO_INDENT, NO_NEWLINE);
					insert(label, m_Normal, NO_INDENT, NO_NEWLINE);
				}
				// The empty insert with a newline closes the drive list line that the NO_NEWLINE
				// inserts above left open.
				insert("", m_Normal, NO_INDENT, ADD_NEWLINE);
			}
		}

	} // end class DetailedInfo
} // end namespace
