/*
 * Builds the readable pieces of a storage array's detailed-information report: component labels,
 * ready-to-remove answers and locations, channel-port cabling, mirror relationships, SAS miswire
 * origins, feature limits, asynchronous mirror group volume pairs and thin volume status. Nearly
 * every method looks objects up through the shared m_StorageArrayInfo field. Each one either
 * returns a string or appends styled text through insert, with m_Bold for labels and m_Normal for
 * values. The mirror builders also read m_MirrorProxyInfo, which buildRemoteVolErrorInfo assigns
 * before it calls buildMirrorDetails, so that field must be set before either mirror builder runs.
 * Remote array names come from m_ServiceBroker by WWN when the broker is non-null.
 */
using System;
using System.Collections.Generic;
using System.Text;
namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : global::java.lang.Object
	{
		/// <summary>
		/// Answers whether the component has a ready-to-remove indicator. Failure types 86, 87 and
		/// 88 return a fixed message at once. Type 89 reads the interconnect CRU. Types 90 and 97
		/// read the support CRU, falling back to the support CRU in the same slot. Any other
		/// failure type, or a support-CRU case where neither lookup finds a CRU, yields "No".
		/// </summary>
		private string getXBBRTRIndicator(devmgr.versioned.symbol.ComponentRef componentRef, int failureType)
		{
			if (failureType == 87 || failureType == 88 || failureType == 86)
			{
				return "Already removed.";
			}
			bool hasIndicator = false;
			if (failureType == 89)
			{
				// The interconnect CRU lookup is dereferenced without a check, so for type 89 the
				// reference must resolve to an interconnect CRU.
				hasIndicator = m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
			}
			else if (failureType == 90 || failureType == 97)
			{
				// The direct support CRU lookup is tried first. When the reference is a fan, power
				// supply or thermal sensor instead, getSupportCRUForSubcomponent finds its CRU by
				// slot number.
				if (m_StorageArrayInfo.getSupportCRUInfoFor(componentRef) != null)
				{
					hasIndicator = m_StorageArrayInfo.getSupportCRUInfoFor(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
				}
				else if (getSupportCRUForSubcomponent(componentRef) != null)
				{
					hasIndicator = getSupportCRUForSubcomponent(componentRef).getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator();
				}
			}
			return hasIndicator ? "Yes" : "No";
		}

		/// <summary>
		/// Maps the support CRU's physical slot to a side: slot 20 gives "Left" and slot 21 gives
		/// "Right " with a trailing space. Any other slot, or no CRU found, gives "Location
		/// unknown".
		/// </summary>
		private string getSupportCRUComponentLocation(devmgr.versioned.symbol.ComponentRef componentRef)
		{
			// getObjectInfoFor expects a Java class object, so the IKVM helper turns the .NET type
			// handle into one and the lookup is restricted to SupportCRUInfo.
			SupportCRUInfo supportCruInfo = (SupportCRUInfo)m_StorageArrayInfo.getObjectInfoFor(componentRef, ikvm.runtime.Util.getClassFromTypeHandle(typeof(SupportCRUInfo).TypeHandle));
			if (supportCruInfo == null)
			{
				return "Location unknown";
			}
			int slot = supportCruInfo.getPhysicalLocation().getSlot();
			if (slot == 20)
			{
				return "Left";
			}
			if (slot == 21)
			{
				return "Right ";
			}
			return "Location unknown";
		}

		/// <summary>
		/// Tests component kinds in a fixed order (fan, battery, power supply, thermal sensor,
		/// support CRU, interconnect CRU), and the first match wins. Batteries return their own
		/// label. The other kinds return a category prefix ending in ": " for the caller to append
		/// to.
		/// </summary>
		private string getXBBComponentLabel(devmgr.versioned.symbol.ComponentRef componentRef)
		{
			if (m_StorageArrayInfo.getFanInfoFor(componentRef) != null)
			{
				return "Fan: ";
			}
			BatteryInfo batteryInfo = m_StorageArrayInfo.getBatteryInfoFor(componentRef);
			if (batteryInfo != null)
			{
				return batteryInfo.getBatteryLabel();
			}
			if (m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef) != null)
			{
				return "Power supply: ";
			}
			if (m_StorageArrayInfo.getThermalSensorInfoFor(componentRef) != null)
			{
				return "Temperature sensor: ";
			}
			if (m_StorageArrayInfo.getSupportCRUInfoFor(componentRef) != null)
			{
				return "Support CRU: ";
			}
			if (m_StorageArrayInfo.getInterconnectCRUInfoFor(componentRef) != null)
			{
				return "Interconnect CRU: ";
			}
			return "Unknown component";
		}

		/// <summary>
		/// Finds the support CRU that shares a slot with a fan, power supply or thermal sensor. If
		/// several lookups match, the later one overwrites the slot, so thermal sensor beats power
		/// supply, which beats fan. Example: a power supply in slot 21 returns the CRU whose slot
		/// is 21. When no CRU matches, the result is null. If the reference is none of the three
		/// kinds, slot stays 0 and a CRU at slot 0 would be returned.
		/// </summary>
		private SupportCRUInfo getSupportCRUForSubcomponent(devmgr.versioned.symbol.ComponentRef componentRef)
		{
			// The returned array's Length is read without a null check. An empty array simply
			// leads to null.
			SupportCRUInfo[] supportCruInfos = m_StorageArrayInfo.getSupportCRUInfos();
			int slot = 0;
			FanInfo fanInfo = m_StorageArrayInfo.getFanInfoFor(componentRef);
			if (fanInfo != null)
			{
				slot = fanInfo.getPhysicalLocation().getSlot();
			}
			PowerSupplyInfo powerSupplyInfo = m_StorageArrayInfo.getPowerSupplyInfoFor(componentRef);
			if (powerSupplyInfo != null)
			{
				slot = powerSupplyInfo.getPhysicalLocation().getSlot();
			}
			ThermalSensorInfo thermalSensorInfo = m_StorageArrayInfo.getThermalSensorInfoFor(componentRef);
			if (thermalSensorInfo != null)
			{
				slot = thermalSensorInfo.getPhysicalLocation().getSlot();
			}
			for (int index = 0; index < supportCruInfos.Length; index++)
			{
				if (supportCruInfos[index].getPhysicalLocation().getSlot() == slot)
				{
					return supportCruInfos[index];
				}
			}
			return null;
		}

		/// <summary>
		/// Grows m_DetailedInfoString by concatenating into a new string on each call. When newLine
		/// is true it also appends the Java "line.separator" system property, so line endings
		/// follow the platform.
		/// </summary>
		private void buildDetailedInfoString(string text, int indent, bool newLine)
		{
			m_DetailedInfoString = new global::java.lang.StringBuilder().append(m_DetailedInfoString).append(text).toString();
			if (newLine)
			{
				m_DetailedInfoString = new global::java.lang.StringBuilder().append(m_DetailedInfoString).append(global::java.lang.System.getProperty("line.separator")).toString();
			}
		}

		/// <summary>
		/// Wraps the symbol's ref token in a ManagementObjectReference and returns false when that
		/// reference reports itself null.
		/// </summary>
		private bool validRef(global::devmgr.versioned.symbol.SYMbolRef symbolRef)
		{
			ManagementObjectReference reference = new ManagementObjectReference(symbolRef.getRefToken());
			if (reference.isNull())
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns "Switch " or "Hub " from the fibre ESM attributes, or "Not Available" when the
		/// ESM interface has no fibre attributes.
		/// </summary>
		private string isSwitchOrHub(global::devmgr.versioned.symbol.Esm esm)
		{
			string result = "Not Available";
			global::devmgr.versioned.symbol.FibreEsmAttributes fibreAttributes = esm.getEsmInterfaceAttributes().getFibreEsmAttributes();
			if (fibreAttributes != null)
			{
				if (fibreAttributes.getIsSwitched())
				{
					result = "Switch ";
				}
				else
				{
					result = "Hub ";
				}
			}
			return result;
		}

		/// <summary>
		/// portPairs[0] is read before the loop, so the array needs at least one element. Three
		/// pairs print as pair, AND, pair, AND, pair.
		/// </summary>
		private void insertCablingInfo(global::devmgr.versioned.symbol.ChannelPortPair[] portPairs)
		{
			insertConnectedPortInfo(portPairs[0]);
			for (int index = 1; index < portPairs.Length; index++)
			{
				insert("AND ", m_Bold, 2, true);
				insertConnectedPortInfo(portPairs[index]);
			}
		}

		/// <summary>
		/// Prints one pair as a bold "port " label with the first port's description, then a
		/// "connected to: " line, then a second "port " label with the other port's description.
		/// </summary>
		private void insertConnectedPortInfo(global::devmgr.versioned.symbol.ChannelPortPair portPair)
		{
			insert("port ", m_Bold, 2, false);
			insertPortInfo(portPair.getPort1());
			insert("connected to: ", m_Bold, 3, true);
			insert("port ", m_Bold, 2, false);
			insertPortInfo(portPair.getPort2());
		}

		/// <summary>
		/// Describes a port according to the type value of its parent. The port lookup is
		/// dereferenced at once, so portRef must resolve to a known channel port.
		/// </summary>
		private void insertPortInfo(global::devmgr.versioned.symbol.ChannelPortRef portRef)
		{
			ChannelPortInfo portInfo = m_StorageArrayInfo.getChannelPortInfoFor(portRef);
			object[] args = new object[3];
			int parentType = portInfo.getPortParent().getType().getValue();
			if (parentType == 1)
			{
				EsmInfo esmInfo = m_StorageArrayInfo.getEsmInfoFor(portInfo.getPortParent().getEsmRef());
				// The pattern "ESM Port: {0} " substitutes only args[0], the tray id, so tray 3
				// prints "ESM Port: 3 ".
				args[0] = global::java.lang.Integer.valueOf(esmInfo.getLocationInfo().getTrayInfo().getTrayId());
				args[1] = esmInfo.getPositionName();
				args[2] = portInfo.getPortName();
				insert(global::java.text.MessageFormat.format("ESM Port: {0} ", args), m_Normal, 0, true);
			}
			else if (parentType == 3)
			{
				args[0] = m_StorageArrayInfo.getControllerInfoFor(portInfo.getPortParent().getControllerRef()).getControllerSlotName();
				args[1] = global::java.lang.Integer.valueOf(portInfo.getChannel());
				args[2] = "Port Name";
				insert(global::java.text.MessageFormat.format("Port Name", args), m_Normal, 0, true);
			}
			else
			{
				// Any parent type other than 1 or 3 is written as "not connected ".
				insert("not connected ", m_Normal, 0, true);
			}
		}

		/// <summary>
		/// For any role value other than 2, writes the local volume label, the remote array name
		/// and the remote volume label. Role 2 writes a message containing volume.ToString(). The
		/// volume is cast to VolumeInfo, so callers must pass one, and m_MirrorProxyInfo must
		/// already be set.
		/// </summary>
		private void buildMirrorRoleDetails(object volume, global::devmgr.versioned.symbol.MirrorProxyRole role)
		{
			if (role.getValue() != 2)
			{
				insert("Volume - ", m_Bold, 1, false);
				insert(((VolumeInfo)volume).getUserAssignedLabel(), m_Normal, 0, true);
				insert("Storage Array - {0}", m_Bold, 0, false);
				// A null remote id, a null m_ServiceBroker (the ?. call then yields null) and an
				// unknown WWN all end in "Cannot contact the array."
				byte[] remoteId = m_MirrorProxyInfo.getRemoteSAID();
				if (remoteId != null)
				{
					object device = m_ServiceBroker?.getDeviceWithWWN(remoteId);
					if (device != null)
					{
						insert(m_ServiceBroker.getDeviceName(device), m_Normal, 0, true);
					}
					else
					{
						insert("Cannot contact the array.", m_Normal, 0, true);
					}
				}
				else
				{
					insert("Cannot contact the array.", m_Normal, 0, true);
				}
				insert("Volume - ", m_Bold, 1, false);
				insert(m_MirrorProxyInfo.getRemoteUserLabel(), m_Normal, 0, false);
			}
			else
			{
				insert("Invalid mirror role for logical disk" + volume.ToString(), m_Normal, 0, false);
			}
		}

		/// <summary>
		/// Role 0 lists the local array first as primary, with its own volume and local
		/// synchronization priority, then the remote array as secondary. Role 1 reverses the two
		/// and uses the peer priority. Any other role value writes an error line. Only
		/// m_MirrorProxyInfo and the passed volume supply the mirror data.
		/// </summary>
		private void buildMirrorDetails(object volume, global::devmgr.versioned.symbol.MirrorProxyRole role)
		{
			string priority;
			byte[] remoteId;
			if (role.getValue() == 0)
			{
				insert("Primary array - ", m_Bold, 0, false);
				insert(m_StorageArrayInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert("Volume - ", m_Bold, 1, false);
				insert(((VolumeInfo)volume).getUserAssignedLabel(), m_Normal, 0, true);
				insert("synchronization priority ", m_Bold, 1, false);
				// Each branch shows the priority of whichever side is printed as primary: local
				// here, and peer in the role 1 branch.
				priority = m_MirrorProxyInfo.getLocalSynchronizationPriorityString();
				insert(priority, m_Normal, 0, true);
				insert("Secondary array - ", m_Bold, 0, false);
				remoteId = m_MirrorProxyInfo.getRemoteSAID();
				if (remoteId != null)
				{
					object device = m_ServiceBroker?.getDeviceWithWWN(remoteId);
					if (device != null)
					{
						insert(m_ServiceBroker.getDeviceName(device), m_Normal, 0, true);
					}
					else
					{
						insert("Cannot contact the array.", m_Normal, 0, true);
					}
				}
				else
				{
					insert("Cannot contact the array.", m_Normal, 0, true);
				}
				insert("Volume - ", m_Bold, 1, false);
				insert(m_MirrorProxyInfo.getRemoteUserLabel(), m_Normal, 0, false);
			}
			else if (role.getValue() == 1)
			{
				insert("Primary array - ", m_Bold, 0, false);
				remoteId = m_MirrorProxyInfo.getRemoteSAID();
				if (remoteId != null)
				{
					object device = m_ServiceBroker?.getDeviceWithWWN(remoteId);
					if (device != null)
					{
						insert(m_ServiceBroker.getDeviceName(device), m_Normal, 0, true);
					}
					else
					{
						insert("Cannot contact the array.", m_Normal, 0, true);
					}
				}
				else
				{
					insert("Cannot contact the array.", m_Normal, 0, true);
				}
				insert("Volume - ", m_Bold, 1, false);
				insert(m_MirrorProxyInfo.getRemoteUserLabel(), m_Normal, 0, true);
				insert("synchronization priority ", m_Bold, 1, false);
				priority = m_MirrorProxyInfo.getPeerSynchronizationPriorityString();
				insert(priority, m_Normal, 0, true);
				insert("Secondary array - ", m_Bold, 0, false);
				insert(m_StorageArrayInfo.getUserAssignedLabel(), m_Normal, 0, true);
				insert("Volume - ", m_Bold, 1, false);
				// In this branch the local volume is shown by its display label, while the role 0
				// branch uses the user-assigned label.
				insert(((VolumeInfo)volume).getDisplayLabel(), m_Normal, 0, false);
			}
			else
			{
				insert("Detailed Information Error (component not found)  ", m_Normal, 0, false);
			}
		}

		/// <summary>
		/// Stores the remote volume's mirror proxy in m_MirrorProxyInfo before building, because
		/// buildMirrorDetails reads that field. The proxy's base volume and local role then choose
		/// the branch.
		/// </summary>
		private void buildRemoteVolErrorInfo(RemoteVolumeInfo remoteVolume)
		{
			m_MirrorProxyInfo = m_StorageArrayInfo.getMirrorProxyVolumeInfoFor(remoteVolume);
			object baseVolume = m_MirrorProxyInfo.getBaseVolumeInfo();
			global::devmgr.versioned.symbol.MirrorProxyRole localRole = m_MirrorProxyInfo.getLocalRole();
			buildMirrorDetails(baseVolume, localRole);
		}

		/// <summary>
		/// A disabled feature is reported first and takes precedence over non-compliance. An
		/// enabled, compliant feature reaches the final fallback text.
		/// </summary>
		private void buildFeatureStateStatus(global::devmgr.versioned.symbol.FeatureState featureState)
		{
			insert("Feature state: ", m_Bold, 0, false);
			if (!featureState.getIsEnabled())
			{
				insert("disabled", m_Normal, 0, true);
			}
			else if (!featureState.getIsCompliant())
			{
				insert("unlicenced", m_Normal, 0, true);
			}
			else
			{
				insert("Feature status unknown.", m_Normal, 0, true);
			}
		}

		/// <summary>
		/// Describes where a SAS miswire originates, switching on the parent's type value. Type 1
		/// resolves a controller and type 3 resolves an expander. Type 2 leaves result null, so the
		/// caller receives null. Any other type gives "Unknown miswire error".
		/// </summary>
		private string generateOriginSasPortString(global::devmgr.versioned.symbol.SasPort sasPort, int failureType)
		{
			string result = null;
			StorageArrayInfo arrayInfo = m_StorageArrayInfo;
			global::devmgr.versioned.symbol.SasPortProviderDevice parent = sasPort.getParent();
			object[] args = new object[3];
			ChannelPortInfo portInfo = arrayInfo.getChannelPortInfoFor(sasPort.getChannelPortRef());
			ControllerInfo controllerInfo;
			switch (parent.getType().getValue())
			{
				case 1:
					controllerInfo = arrayInfo.getControllerInfoFor(parent.getController());
					args[0] = controllerInfo.getControllerSlotName();
					// Chooses the host-side text in two cases. With failure type 111, the port's
					// miswire type must be 3. With any other failure type, the port's channel type
					// must be 0. Example: failure type 111 with miswire type 3 is host-side, while
					// failure type 111 with miswire type 1 is drive-side. Without port info the
					// error is unknown.
					if (portInfo != null && ((failureType == 111 && sasPort.getMiswireType().getValue() == 3) || (failureType != 111 && portInfo.getChannelType().getValue() == 0)))
					{
						args[1] = global::java.lang.String.valueOf(portInfo.getChannel());
						args[2] = portInfo.getPortName();
						result = global::java.text.MessageFormat.format("SAS host-side miswire - Controller {0} - Port id {1} - port name {2}", args);
					}
					else if (portInfo != null)
					{
						args[1] = global::java.lang.String.valueOf(portInfo.getChannel());
						args[2] = portInfo.getPortName();
						result = global::java.text.MessageFormat.format("SAS drive-side miswire - Controller {0} - Port id {1} - port name {2}", args);
					}
					else
					{
						result = "Unknown miswire error";
					}
					break;
				case 2:
					break;
				case 3:
					// -1 marks an expander that cannot be found and falls through to the
					// unknown-miswire result. Parent type 2 is resolved through a parent
					// controller and type 3 through an ESM.
					int expanderParentType = arrayInfo.getSasExpanderFor(parent.getExpander()) != null ? arrayInfo.getSasExpanderFor(parent.getExpander()).getParent().getExpanderParentType().getValue() : -1;
					if (expanderParentType == 2)
					{
						// The controller is looked up before the expander null check. The port
						// part of the message is the fixed text "Internal SAS port".
						controllerInfo = arrayInfo.getControllerInfoFor(arrayInfo.getSasExpanderFor(parent.getExpander()).getParent().getParentController());
						SasExpanderInfo expanderInfo = arrayInfo.getSasExpanderFor(parent.getExpander());
						if (expanderInfo != null)
						{
							args[0] = controllerInfo.getControllerSlotName();
							args[1] = "Internal SAS port";
							args[2] = "";
							result = global::java.text.MessageFormat.format("SAS Expander error: Contorller {0} - {1} {2}", args);
						}
						else
						{
							result = "Unknown miswire error";
						}
					}
					else if (expanderParentType == 3)
					{
						// The ESM lookup is dereferenced without a check once port info exists.
						// The result combines the tray id, the ESM's physical location and the
						// port name.
						EsmInfo esmInfo = arrayInfo.getEsmForExpanderRef(parent.getExpander());
						if (portInfo != null)
						{
							args[0] = global::java.lang.String.valueOf(esmInfo.getLocationInfo().getTrayInfo().getTrayId());
							args[1] = esmInfo.getPhysicalLocationString();
							args[2] = portInfo.getPortName();
							result = global::java.text.MessageFormat.format("Tray {0} - slot id {1} - channel {2}", args);
						}
						else
						{
							result = "Unknown miswire error";
						}
					}
					else
					{
						result = "Unknown miswire error";
					}
					break;
				default:
					result = "Unknown miswire error";
					break;
			}
			return result;
		}

		/// <summary>
		/// Writes allowed and used amounts. With defined elements above zero, both show as a number
		/// plus unit: 4 defined, a limit of 16 and unit "volumes" give used "4 volumes" and allowed
		/// "16 volumes". Otherwise allowed is "N/A" and used depends on activation. A null view
		/// gives "N/A" for both.
		/// </summary>
		private void insertFeatureLimits(FeatureView featureView)
		{
			string allowedText;
			string usedText;
			if (featureView == null)
			{
				allowedText = "N/A";
				usedText = "N/A";
			}
			else
			{
				int definedElements = featureView.getNumberOfDefinedElements();
				int currentLimit = featureView.getCurrentLimit();
				if (definedElements != -1 && definedElements > 0)
				{
					// Converting with Integer.toString first keeps MessageFormat from applying
					// locale digit grouping, so 1000 stays "1000".
					string definedText = global::java.lang.Integer.toString(definedElements);
					string limitText = global::java.lang.Integer.toString(currentLimit);
					string unit = featureView.getUnit();
					usedText = global::java.text.MessageFormat.format("{0} {1}", new object[] { definedText, unit });
					allowedText = global::java.text.MessageFormat.format("{0} {1}", new object[] { limitText, unit });
				}
				else
				{
					allowedText = "N/A";
					// The activated status is a nullable Java Boolean, and null counts as not
					// activated.
					global::java.lang.Boolean activated = featureView.getActivatedStatus();
					if (activated != null && activated.booleanValue())
					{
						usedText = "Mirroring activated";
					}
					else
					{
						usedText = "N/A";
					}
				}
			}
			insert("ALLOWED_LABEL", m_Bold, 1, false);
			insert(allowedText, m_Normal, 0, true);
			insert("Objects used:", m_Bold, 1, false);
			insert(usedText, m_Normal, 0, true);
		}

		/// <summary>
		/// Returns whatever MirrorUtils.getRemoteArrayWorldWideNumber gives for this group and the
		/// local array. No further name lookup happens here.
		/// </summary>
		private string getRemoteArrayName(AsyncMirrorGroupInfo mirrorGroup)
		{
			string remoteName = MirrorUtils.getRemoteArrayWorldWideNumber(m_StorageArrayInfo, mirrorGroup);
			return remoteName;
		}

		/// <summary>
		/// Formats one member as "primary/secondary", putting "Not Applicable" in place of a null
		/// or empty label. Example: "VolA/Not Applicable".
		/// </summary>
		private string getPrimaryAndSecondaryVolumeDetailsForMirror(AsyncMirrorGroupMemberInfo member)
		{
			StringBuilder details = new StringBuilder();
			AsyncMirrorGroupMirrorMemberInfo mirrorMember = new AsyncMirrorGroupMirrorMemberInfo(member);
			string label = mirrorMember.getPrimaryVolumeLabel();
			details.Append(!string.IsNullOrEmpty(label) ? label : "Not Applicable");
			details.Append("/");
			label = mirrorMember.getSecondaryVolumeLabel();
			details.Append(!string.IsNullOrEmpty(label) ? label : "Not Applicable");
			return details.ToString();
		}

		/// <summary>
		/// Puts complete members first and incomplete members after them in one list, treating null
		/// arrays as empty. Each pair is formatted as primary/secondary and the pairs are joined
		/// with commas, for example "A/B,C/Not Applicable". With no members at all, the whole
		/// result is "Not Applicable".
		/// </summary>
		private string getPrimaryAndSecondaryVolumeDetails(AsyncMirrorGroupInfo mirrorGroup)
		{
			StringBuilder details = new StringBuilder();
			AsyncMirrorGroupMemberInfo[] members = mirrorGroup.getAssociatedMembers();
			AsyncMirrorGroupIncompleteMemberInfo[] incompleteMembers = mirrorGroup.getAssociatedIncompleteMembers();
			List<AsyncMirrorGroupMirrorMemberInfo> mirrorMembers = new List<AsyncMirrorGroupMirrorMemberInfo>();
			if (members != null && members.Length > 0)
			{
				foreach (AsyncMirrorGroupMemberInfo member in members)
				{
					mirrorMembers.Add(new AsyncMirrorGroupMirrorMemberInfo(member));
				}
			}
			if (incompleteMembers != null && incompleteMembers.Length > 0)
			{
				foreach (AsyncMirrorGroupIncompleteMemberInfo incompleteMember in incompleteMembers)
				{
					mirrorMembers.Add(new AsyncMirrorGroupMirrorMemberInfo(incompleteMember));
				}
			}
			if (mirrorMembers.Count == 0)
			{
				return "Not Applicable";
			}
			for (int index = 0; index < mirrorMembers.Count; index++)
			{
				if (index > 0)
				{
					details.Append(",");
				}
				string label = mirrorMembers[index].getPrimaryVolumeLabel();
				details.Append(!string.IsNullOrEmpty(label) ? label : "Not Applicable");
				details.Append("/");
				label = mirrorMembers[index].getSecondaryVolumeLabel();
				details.Append(!string.IsNullOrEmpty(label) ? label : "Not Applicable");
			}
			return details.ToString();
		}

		/// <summary>
		/// Maps thin volume status values 1 to 5 to display text, and any other value to "Unknown".
		/// </summary>
		private string buildThinVolumeStatusString(global::devmgr.versioned.symbol.ThinVolumeStatus status)
		{
			string result;
			switch (status.getValue())
			{
				case 1:
					result = "Optimal";
					break;
				case 4:
					result = "Failed";
					break;
				case 2:
					result = "Full";
					break;
				case 5:
					result = "Initializing";
					break;
				case 3:
					result = "Over alert threshold";
					break;
				default:
					result = "Unknown";
					break;
			}
			return result;
		}
	}
}
