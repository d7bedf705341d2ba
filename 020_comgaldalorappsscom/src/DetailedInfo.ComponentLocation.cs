/*
 * Writes service details for one storage-array component into the detailed-info text through the
 * class's insert method, using the m_Normal and m_Bold styles. buildComponentLabelandStatus and
 * insertLocation both take a ComponentRef and ask m_StorageArrayInfo for each component kind in a
 * fixed sequence. Each handles the first lookup that returns non-null and then returns, so nothing
 * is written when no kind matches. The first writes a label with a position name and a status
 * line; the second writes tray or enclosure, attachment, interface and component-name lines.
 * getComponentReadyToRemove and getComponentRTRIndicator turn an integer component type code into
 * a "Yes" or "No" string from that component's ready-to-remove attributes, and the first can also
 * answer "Already removed.".
 */
#pragma warning disable 1591

namespace com.galdalor.apps.scom
{
	
	
	public partial class DetailedInfo : global::java.lang.Object
	{
		
		/// <summary>
		/// Writes a label line and a status line for the component. Kinds are tried in this order:
		/// fan, support CRU, battery, power supply, thermal sensor, ESM, UPS, GBIC, SFP,
		/// interconnect CRU, host board, cache backup device, then drawer. If a ref resolved to
		/// more than one kind, only the earliest is shown. Each label is built with MessageFormat,
		/// where {0} is replaced by args[0]; for example, position name "A" gives "fan: A ".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void buildComponentLabelandStatus(global::devmgr.versioned.symbol.ComponentRef componentRef) {
			object[] args;
			global::System.String status;
			global::System.String statusLine;
			if (m_StorageArrayInfo.getFanInfoFor(componentRef) != null)
			{
				// args is a fresh one-element array in each branch, so the {0} placeholder in that
				// branch's label receives its position name.
				args = new object[1];
				FanInfo fanInfo = m_StorageArrayInfo.getFanInfoFor(componentRef);
				// The tray type is read from the tray holding the fan, and the result is
				// dereferenced directly, so the fan's tray ref must resolve to a tray.
				int trayType = m_StorageArrayInfo.getTrayInfoFor(fanInfo.getPhysicalLocation().getTrayRef()).getType().getValue();
				args[0] = fanInfo.getPositionName();
				if (trayType == 16)
					insert(global::java.text.MessageFormat.format("fan: {0} ", args), m_Normal, 1, true);
				else
					insert(global::java.text.MessageFormat.format("fan: {0} ", args), m_Normal, 1, true);
				status = fanInfo.getStatusString();
				// The status string fills {0}; for example, status "Optimal" gives "Status:
				// Optimal".
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 1, true);
				// Returning here stops the sequence, so later kinds are never also written for the
				// same ref.
				return;
			}
			SupportCRUInfo supportCruInfo = m_StorageArrayInfo.getSupportCRUInfoFor(componentRef);
			if (supportCruInfo != null) {
				args = new object[1];
				supportCruInfo = m_StorageArrayInfo.getSupportCRUInfoFor(componentRef);
				args[0] = supportCruInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("Support CRU Info: {0} ", args), m_Normal, 1, true);
				status = supportCruInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			BatteryInfo batteryInfo = m_StorageArrayInfo.getBatteryInfoFor(componentRef);
			if (batteryInfo != null) {
				args = new object[1];
				batteryInfo = m_StorageArrayInfo.getBatteryInfoFor(componentRef);
				args[0] = batteryInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("Battery location: {0} ", args), m_Normal, 1, true);
				status = batteryInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			// Power supply, SFP and interconnect CRU follow the same label-then-status pattern,
			// with the component's own position name in {0}.
			if (m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef) != null)
			{
				args = new object[1];
				PowerSupplyInfo psp = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef);
				args[0] = psp.getPositionName();
				insert(global::java.text.MessageFormat.format("Power supply location: {0} ", args), m_Normal, 1, true);
				status = psp.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			if (m_StorageArrayInfo.getThermalSensorInfoFor(componentRef) != null)
			{
				args = new object[1];
				ThermalSensorInfo thermalSensorInfo = m_StorageArrayInfo.getThermalSensorInfoFor(componentRef);
				args[0] = thermalSensorInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("Thermal sensor location: {0} ", args), m_Normal, 1, true);
				status = thermalSensorInfo.getStatusString();
				// The thermal sensor, ESM and UPS branches write the status as a bold "Status: "
				// prefix followed by the plain value, rather than as one formatted normal line.
				insert("Status: ", m_Bold, 1, false);
				insert(status, m_Normal, 1, true);
				return;
			}
			if (m_StorageArrayInfo.getEsmInfoFor(componentRef) != null)
			{
				args = new object[1];
				EsmInfo esmInfo = m_StorageArrayInfo.getEsmInfoFor(componentRef);
				args[0] = esmInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("ESM slot - {0} ", args), m_Normal, 1, true);
				status = esmInfo.getStatusString();
				insert("Status: ", m_Bold, 1, false);
				insert(status, m_Normal, 1, true);
				return;
			}
			if (m_StorageArrayInfo.getUpsInfoFor(componentRef) != null)
			{
				args = new object[1];
				UpsInfo upsInfo = m_StorageArrayInfo.getUpsInfoFor(componentRef);
				args[0] = upsInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("UPS location: {0} ", args), m_Normal, 1, true);
				status = upsInfo.getStatusString();
				insert("Status: ", m_Bold, 1, false);
				insert(status, m_Normal, 1, true);
				return;
			}
			if (m_StorageArrayInfo.getGbicInfoFor(componentRef) != null)
			{
				args = new object[1];
				GbicInfo gbicInfo = m_StorageArrayInfo.getGbicInfoFor(componentRef);
				// The GBIC label uses the position name of the object returned by
				// JALUtil.getTopParentWithLocation for the GBIC, not the GBIC's own position name.
				args[0] = JALUtil.getTopParentWithLocation(gbicInfo).getPositionName();
				insert(global::java.text.MessageFormat.format("GBIC location: {0} ", args), m_Normal, 1, true);
				status = gbicInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			if (m_StorageArrayInfo.getSfpInfoFor(componentRef) != null)
			{
				args = new object[1];
				SfpInfo sfpInfo = m_StorageArrayInfo.getSfpInfoFor(componentRef);
				args[0] = sfpInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("SFP location: {0} ", args), m_Normal, 1, true);
				status = sfpInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			if (m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef) != null)
			{
				args = new object[1];
				InterconnectCRUInfo interconnectCruInfo = m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef);
				args[0] = interconnectCruInfo.getPositionName();
				insert(global::java.text.MessageFormat.format("Interconnect CRU - {0} ", args), m_Normal, 1, true);
				status = interconnectCruInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			HostBoardInfo hostBoardInfo = m_StorageArrayInfo.getHostBoardInfoFor(componentRef);
			if (hostBoardInfo != null) {
				args = new object[1];
				args[0] = hostBoardInfo.getPositionName();
				// Host board type value 3 selects the "Host board switch" wording and any other
				// value gives "Host IO Card"; for example, position "1" with type 3 yields "Host
				// board switch 1".
				if (hostBoardInfo.getType().getValue() == 3)
					insert(global::java.text.MessageFormat.format("Host board switch {0}", args), m_Normal, 0, true);
				else
					insert(global::java.text.MessageFormat.format("Host IO Card {0}", args), m_Normal, 0, true);
				status = hostBoardInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			if (m_StorageArrayInfo.getCacheBackupInfoFor(componentRef) != null) {
				CacheBackupDeviceInfo cacheBackupInfo = m_StorageArrayInfo.getCacheBackupInfoFor(componentRef);
				// Cache backup devices are labelled by their connector string instead of a
				// position name.
				insert(global::java.text.MessageFormat.format("Cache backup connector - {0} ", new object[] { cacheBackupInfo.getDeviceConnectorString() }), m_Normal, 0, true);
				status = cacheBackupInfo.getStatusString();
				statusLine = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(statusLine, m_Normal, 0, true);
				return;
			}
			// Drawers have no dedicated lookup, so the generic getObjectInfoFor is given the
			// DrawerInfo class literal and its result is cast.
			DrawerInfo drawerInfo = (DrawerInfo)m_StorageArrayInfo.getObjectInfoFor(componentRef, global::ikvm.@internal.ClassLiteral<DrawerInfo>.Value);
			if (null != drawerInfo)
			{
				// The drawer id is the physical location position boxed as a java Integer; for
				// example, position 3 gives "Drawer id 3".
				insert(global::java.text.MessageFormat.format("Drawer id {0}", new object[] { global::java.lang.Integer.valueOf(drawerInfo.getPhysicalLocation().getLocationPosition()) }), m_Normal, 0, true);
				status = drawerInfo.getStatusString();
				global::System.String sp = global::java.text.MessageFormat.format("Status: {0}", new object[] { status });
				insert(sp, m_Normal, 0, true);
				return;
			}
		}
		
		/// <summary>
		/// Writes location and service details for the component. It tries ESM, fan, thermal
		/// sensor, power supply, GBIC, host board, SFP and then drawer, and stops after the first
		/// match. The order differs from buildComponentLabelandStatus. Kinds with no branch here,
		/// such as battery, UPS, support CRU, interconnect CRU or cache backup device, write
		/// nothing.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void insertLocation(global::devmgr.versioned.symbol.ComponentRef componentRef) {
			object[] args;
			global::System.String componentName;
			EsmInfo esmInfo = m_StorageArrayInfo.getEsmInfoFor(componentRef);
			if (esmInfo != null)
			{
				// args[0] holds the tray id found through the ESM's physical location; for
				// example, tray id 2 gives "Drive tray id: 2".
				args = new object[2];
				insert("Location - ", m_Bold, 1, false);
				args[0] = global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(esmInfo.getPhysicalLocation().getTrayRef()).getTrayId());
				// The wording depends on whether a top parent is found for the ESM's parent: if
				// one is found, the line reads "Drive tray id", otherwise "Drive enclosure id".
				// Both forms show the same tray id in {0}.
				if (JALUtil.getTopParentWithLocation(esmInfo.getParent()) != null)
				{
					args[1] = JALUtil.getTopParentWithLocation(esmInfo).getParent().getName();
					insert(global::java.text.MessageFormat.format("Drive tray id: {0}", args), m_Normal, 0, true);
				}
				else
					insert(global::java.text.MessageFormat.format("Drive enclosure id: {0}", args), m_Normal, 0, true);
				// The serviced component is identified by getName, not by the position name used
				// in labels.
				insert("Component requiring service ", m_Bold, 1, false);
				componentName = esmInfo.getName();
				insert(componentName, m_Normal, 0, true);
				return;
			}
			FanInfo fanInfo = m_StorageArrayInfo.getFanInfoFor(componentRef);
			if (fanInfo != null)
			{
				args = new object[2];
				insert("Location - ", m_Bold, 1, false);
				args[0] = global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(fanInfo.getPhysicalLocation().getTrayRef()).getTrayId());
				// Here the test is on the parent of the fan's top parent, unlike the ESM branch,
				// which tests the top parent of the ESM's parent; either way the result only
				// selects the wording.
				if (JALUtil.getTopParentWithLocation(fanInfo).getParent() != null)
				{
					args[1] = JALUtil.getTopParentWithLocation(fanInfo).getParent().getName();
					insert(global::java.text.MessageFormat.format("Drive tray id: {0}", args), m_Normal, 0, true);
				}
				else
					insert(global::java.text.MessageFormat.format("Drive enclosure id: {0}", args), m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 1, false);
				componentName = fanInfo.getName();
				insert(componentName, m_Normal, 0, true);
				return;
			}
			ThermalSensorInfo tsip = m_StorageArrayInfo.getThermalSensorInfoFor(componentRef);
			global::System.String location;
			// For a thermal sensor, {0} holds the name of the top parent's parent, or
			// "NoLocationSet" when there is none, rather than a tray id; for example, parent name
			// "T1" gives "Drive tray id: T1".
			if (tsip != null) {
				args = new object[2];
				if (JALUtil.getTopParentWithLocation(tsip).getParent() != null)
					location = JALUtil.getTopParentWithLocation(tsip).getParent().getName();
				else
					location = "NoLocationSet";
				insert("Location - ", m_Bold, 1, false);
				args[0] = location;
				if (JALUtil.getTopParentWithLocation(tsip).getParent() != null)
				{
					args[1] = JALUtil.getTopParentWithLocation(tsip).getParent().getName();
					insert(global::java.text.MessageFormat.format("Drive tray id: {0}", args), m_Normal, 0, true);
				}
				else
					insert(global::java.text.MessageFormat.format("Drive enclosure id: {0}", args), m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 1, false);
				componentName = tsip.getName();
				insert(componentName, m_Normal, 0, true);
				return;
			}
			PowerSupplyInfo psp = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef);
			if (psp != null) {
				args = new object[2];
				args[0] = global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(psp.getPhysicalLocation().getTrayRef()).getTrayId());
				if (JALUtil.getTopParentWithLocation(psp.getParent()) != null)
				{
					args[1] = JALUtil.getTopParentWithLocation(psp).getParent().getName();
					insert(global::java.text.MessageFormat.format("Drive tray id: {0}", args), m_Normal, 0, true);
				}
				else
					insert(global::java.text.MessageFormat.format("Drive enclosure id: {0}", args), m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 1, false);
				componentName = psp.getName();
				insert(componentName, m_Normal, 0, true);
				return;
			}
			GbicInfo gbicp = m_StorageArrayInfo.getGbicInfoFor(componentRef);
			global::System.String attachedTo;
			int parentType;
			if (gbicp != null) {
				// attachedTo keeps "Attached to unknown" when the parent type code is not 1, 2 or
				// 3, or when a controller GBIC type is neither 1 nor 2.
				attachedTo = "Attached to unknown";
				parentType = gbicp.getParentData().getGbicParentType().getValue();
				switch (parentType) {
				case 3:
					global::devmgr.versioned.symbol.ControllerGBIC cgbicp = gbicp.getParentData().getControllerGBIC();
					// m_OneArgument is a one-element array field reused as MessageFormat
					// arguments, and its slot is overwritten here with the controller slot name.
					m_OneArgument[0] = m_StorageArrayInfo.getControllerInfoFor(cgbicp.getParentController()).getControllerSlotName();
					int controllerGbicType = cgbicp.getControllerGBICType().getValue();
					if (controllerGbicType == 1)
						attachedTo = global::java.text.MessageFormat.format("At controller host.", m_OneArgument);
					else if (controllerGbicType == 2)
						attachedTo = global::java.text.MessageFormat.format("At controller drive.", m_OneArgument);
					break;

				case 1:
					// Parent type 1 resolves the parent ESM and passes it to getAttachedEsm for
					// the wording; type 2 does the same through the minihub and
					// getAttachedMinihub.
					attachedTo = getAttachedEsm(m_StorageArrayInfo.getEsmInfoFor(gbicp.getParentData().getParentEsm()));
					break;

				case 2:
					attachedTo = getAttachedMinihub(m_StorageArrayInfo.getMinihubInfoFor(gbicp.getParentData().getParentMinihub()));
					break;
				}
				int gbicPort = gbicp.getGbicPort().getValue();
				// Port value 1 maps to "GBIC SFP In", 2 to "GBIC SFP Out" and anything else to
				// "Location unknown"; the SFP branch below uses the same strings.
				if (gbicPort == 1)
					location = "GBIC SFP In";
				else if (gbicPort == 2)
					location = "GBIC SFP Out";
				else
					location = "Location unknown";
				// GBIC output is the attachment followed by the port location, with no
				// component-name line.
				insert("Attached to ", m_Bold, 1, false);
				insert(attachedTo, m_Normal, 0, true);
				insert("Location - ", m_Bold, 1, false);
				insert(location, m_Normal, 0, true);
				return;
			}
			HostBoardInfo hbp = m_StorageArrayInfo.getHostBoardInfoFor(componentRef);
			if (hbp != null) {
				// The controller slot is converted with String.valueOf and placed in {0}; for
				// example, slot 1 gives "Controller 1".
				m_OneArgument[0] = global::java.lang.String.valueOf(hbp.getHostBoardControllerSlot());
				global::System.String controllerLocation = global::java.text.MessageFormat.format("Controller {0}", m_OneArgument);
				insert("Location - ", m_Bold, 1, false);
				insert(controllerLocation, m_Normal, 0, true);
				insert("Host IO interface type: ", m_Bold, 1, false);
				global::System.String interfaceType;
				// The interface type is chosen from the host board type code: 4 and 7 give SAS; 2,
				// 3, 5 and 9 give Fibre; 8 gives Infiniband; 6 and 10 give iSCSI; any other code
				// gives "Unknown " with a trailing space.
				switch (hbp.getType().getValue()) {
				case 4:
				case 7:
					interfaceType = "SAS";
					break;

				case 2:
				case 3:
				case 5:
				case 9:
					interfaceType = "Fibre";
					break;

				case 8:
					interfaceType = "Infiniband";
					break;

				case 6:
				case 10:
					interfaceType = "iSCSI";
					break;

				default:
					interfaceType = "Unknown ";
					break;
				}
				insert(interfaceType, m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 0, false);
				args = new object[1];
				args[0] = hbp.getPositionName();
				// This uses the same switch or IO card wording as the label method, keyed on type
				// 3, which the interface switch above also maps to Fibre.
				if (hbp.getType().getValue() == 3)
					insert(global::java.text.MessageFormat.format("Host board switch {0}", args), m_Normal, 0, true);
				else
					insert(global::java.text.MessageFormat.format("Host IO Card {0}", args), m_Normal, 0, true);
				return;
			}
			SfpInfo sfpp = m_StorageArrayInfo.getSfpInfoFor(componentRef);
			if (sfpp != null) {
				attachedTo = "Attached to unknown";
				parentType = sfpp.getParentData().getSfpParentType().getValue();
				// SFP parents have only the ESM (1) and minihub (2) cases; unlike GBICs, there is
				// no controller case.
				if (parentType == 1)
					attachedTo = getAttachedEsm(m_StorageArrayInfo.getEsmInfoFor(sfpp.getParentData().getParentEsm()));
				else if (parentType == 2)
					attachedTo = getAttachedMinihub(m_StorageArrayInfo.getMinihubInfoFor(sfpp.getParentData().getParentMinihub()));
				int sfpPort = sfpp.getSfpPort().getValue();
				if (sfpPort == 1)
					location = "GBIC SFP In";
				else if (sfpPort == 2)
					location = "GBIC SFP Out";
				else
					location = "Location unknown";
				insert("Attached to ", m_Bold, 1, false);
				insert(attachedTo, m_Normal, 0, true);
				insert("Location - ", m_Bold, 1, false);
				insert(location, m_Normal, 0, true);
				return;
			}
			DrawerInfo drawerInfo = (DrawerInfo)m_StorageArrayInfo.getObjectInfoFor(componentRef, global::ikvm.@internal.ClassLiteral<DrawerInfo>.Value);
			if (drawerInfo != null) {
				args = new object[1];
				insert("Location - ", m_Bold, 1, false);
				// A drawer's location is always phrased as a drive enclosure id, with no parent
				// check, followed by its drawer id as the serviced component.
				args[0] = global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(drawerInfo.getPhysicalLocation().getTrayRef()).getTrayId());
				insert(global::java.text.MessageFormat.format("Drive enclosure id: {0}", args), m_Normal, 0, true);
				insert("Component requiring service ", m_Bold, 0, false);
				insert(global::java.text.MessageFormat.format("Drawer id {0}", new object[] { global::java.lang.Integer.valueOf(drawerInfo.getPhysicalLocation().getLocationPosition()) }), m_Normal, 0, true);
				return;
			}
		}
		
		/// <summary>
		/// Returns "Already removed." for type codes 85, 84 and 66, and otherwise "Yes" or "No"
		/// from the readyToRemove flag of the component resolved for that code. Each lookup is
		/// dereferenced without a null check, so the caller must pass a code matching the kind of
		/// componentRef. Codes 343 and 344, and any unlisted code, give "No".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string getComponentReadyToRemove(global::devmgr.versioned.symbol.ComponentRef componentRef, int componentType) {
			if (componentType == 85 || componentType == 84 || componentType == 66)
				return "Already removed.";
			bool readyToRemove = false;
			switch (componentType) {
				case 1:
					readyToRemove = m_StorageArrayInfo.getFanInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 2:
					readyToRemove = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 4:
				case 34:
				case 46:
				case 83:
				case 104:
					// Five type codes share the ESM lookup.
					readyToRemove = m_StorageArrayInfo.getEsmInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 150:
					// For code 150 the flag comes from the controller that is the host board's
					// parent, not from the host board itself.
					readyToRemove = m_StorageArrayInfo.getControllerInfoFor(m_StorageArrayInfo.getHostBoardInfoFor(componentRef).getParentController()).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 206:
					readyToRemove = m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 208:
					readyToRemove = m_StorageArrayInfo.getSupportCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getReadyToRemove();
					break;
				case 343:
				case 344:
					readyToRemove = false;
					break;
				default:
					break;
			}
			return readyToRemove ? "Yes" : "No";
		}
		
		/// <summary>
		/// Reports whether the component has a ready-to-remove indicator, using the same
		/// code-to-lookup mapping as getComponentReadyToRemove, except that codes 343 and 344 read
		/// drawer data. There is no "Already removed." check here, so 85, 84 and 66 fall to the
		/// default and give "No".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string getComponentRTRIndicator(global::devmgr.versioned.symbol.ComponentRef componentRef, int componentType) {
			bool hasIndicator = false;
			switch (componentType) {
				case 1:
					hasIndicator = m_StorageArrayInfo.getFanInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 2:
					hasIndicator = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 4:
				case 34:
				case 46:
				case 83:
				case 104:
					hasIndicator = m_StorageArrayInfo.getEsmInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 150:
					// As in getComponentReadyToRemove, code 150 reads the parent controller's
					// attributes.
					hasIndicator = m_StorageArrayInfo.getControllerInfoFor(m_StorageArrayInfo.getHostBoardInfoFor(componentRef).getParentController()).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 206:
					hasIndicator = m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 208:
					hasIndicator = m_StorageArrayInfo.getSupportCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
					break;
				case 343:
				case 344:
					// The generic lookup result is cast to DrawerInfo, and the indicator is read
					// from its repair policy's removal data rather than from getRtrAttributes on
					// the drawer itself.
					hasIndicator = ((DrawerInfo)m_StorageArrayInfo.getObjectInfoFor(componentRef, global::ikvm.@internal.ClassLiteral<DrawerInfo>.Value)).getRepairPolicy().getRemovalData().getRtrAttributes().getHasReadyToRemoveIndicator();
					break;
				default:
					break;
			}
			return hasIndicator ? "Yes" : "No";
		}
	}
}

#pragma warning restore 1591
