using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom
{
	public partial class DetailedInfo : java.lang.Object
	{

		/// <summary>
		/// Writes the service details of a support or interconnect component, with componentType
		/// picking the location, status and subcomponent text. Types 86, 88, 90 and 97 are placed
		/// by physical location and tray, 87 and 89 by interconnect CRU position.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildXBBComponentInfo(devmgr.versioned.symbol.ComponentRef lComponentRef, int componentType)
		{
			StorageArrayInfo storageArrayInfo = this.m_StorageArrayInfo;
			this.insert("Component Reporting Error - ", this.m_Bold, 0, false);
			// Only the listed types write anything after the heading. The casts rely on
			// getObjectInfoFor returning that info type for these refs.
			switch (componentType)
			{
				case 86:
				case 88:
				case 90:
				case 97:
					this.insert(this.getPhysicalLocationString(lComponentRef), this.m_Normal, 0, true);
					break;
				case 87:
				case 89:
					{
						object[] oneArgument = new object[1];
						InterconnectCRUInfo interconnectCruInfo = (InterconnectCRUInfo)storageArrayInfo.getObjectInfoFor(lComponentRef, ikvm.@internal.ClassLiteral<InterconnectCRUInfo>.Value);
						oneArgument[0] = global::java.lang.Integer.valueOf(interconnectCruInfo.getLocationInfo().getLocationPosition());
						this.insert(java.text.MessageFormat.format("Interconnect CRU - {0} ", oneArgument), this.m_Normal, 0, true);
						break;
					}
			}
			this.insert("Status: ", this.m_Bold, 1, false);
			// m_OneArgument is a shared field. A type not listed keeps whatever an earlier call
			// left in it, and both the Status line and every "Component status" line below print
			// it.
			switch (componentType)
			{
				case 89:
				case 90:
					this.m_OneArgument[0] = "Failed ";
					break;
				case 97:
					this.m_OneArgument[0] = "No input ";
					break;
				case 86:
				case 87:
				case 88:
					this.m_OneArgument[0] = "Removed ";
					break;
			}
			this.insert(global::java.lang.String.valueOf(this.m_OneArgument[0]), this.m_Normal, 0, true);
			this.insert("Location - ", this.m_Bold, 1, false);
			// These are the types placed by location in the first switch. 87, 89 and any other
			// type take the controller tray through SupportCRUInfo.
			if (componentType == 90 || componentType == 86 || componentType == 88 || componentType == 97)
			{
				this.insert(this.getTrayStringForRef(lComponentRef, 1), this.m_Normal, 0, true);
			}
			else
			{
				object[] oneArgument = new object[1];
				SupportCRUInfo supportCruInfo = (SupportCRUInfo)storageArrayInfo.getObjectInfoFor(lComponentRef, ikvm.@internal.ClassLiteral<SupportCRUInfo>.Value);
				oneArgument[0] = global::java.lang.Integer.valueOf(this.m_StorageArrayInfo.getTrayInfoFor(supportCruInfo.getPhysicalLocation().getTrayRef()).getTrayId());
				this.insert(java.text.MessageFormat.format("Controller at slot: {0}", oneArgument), this.m_Normal, 0, true);
			}
			this.insert("Component requiring service ", this.m_Bold, 0, false);
			this.insert(this.getComponentRequiringService(lComponentRef), this.m_Normal, 0, true);
			this.insert("Ready to remove: ", this.m_Bold, 1, false);
			this.insert(this.getXBBReadyToRemove(lComponentRef, componentType), this.m_Normal, 0, true, true);
			// No RTR indicator line is written for 86, 87 and 88.
			if (componentType != 87 && componentType != 88 && componentType != 86)
			{
				this.insert("RTR indicator on: ", this.m_Bold, 1, false);
				this.insert(this.getXBBRTRIndicator(lComponentRef, componentType), this.m_Normal, 0, true);
			}
			// The interconnect types stop here; below, only 86, 88, 90 and 97 list subcomponents.
			if (componentType == 89 || componentType == 87)
			{
				return;
			}
			int comparisonResult2 = componentType;
			switch (comparisonResult2)
			{
				case 86:
				case 88:
					{
						// Compared case-insensitively with "Left" and with "Right " including its
						// trailing space. Any other location lists just this component.
						string componentLocation2 = this.getSupportCRUComponentLocation(lComponentRef);
						if (componentLocation2.ToLower().Equals("Left".ToLower()))
						{
							// A null list writes nothing for that side.
							if (this.m_RemovedLeftSupportCRUErrors != null)
							{
								int i = 0;
								for (i = 0; i < this.m_RemovedLeftSupportCRUErrors.size(); i += 1)
								{
									devmgr.versioned.symbol.ComponentRef lCruRef;
									// An entry whose failure type is 88 names its removed support
									// CRU; any other names its removed temperature sensor.
									if (((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedLeftSupportCRUErrors.@get(i)).getRecFailureType().getValue() == 88)
										lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedLeftSupportCRUErrors.@get(i)).getSupportCruRemoved();
									else
										lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedLeftSupportCRUErrors.@get(i)).getTempSensorRemoved();
									// Listed only when the array info has no SupportCRUInfo for
									// the ref.
									if (m_StorageArrayInfo.getSupportCRUInfoFor(lCruRef) == null)
									{
										this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
										this.insert(this.getXBBComponentLabel(lCruRef), this.m_Normal, 0, false);
										this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
									}
								}
							}
						}
						else if (componentLocation2.ToLower().Equals("Right ".ToLower()))
						{
							if (this.m_RemovedRightSupportCRUErrors != null)
							{
								int i = 0;
								for (i = 0; i < this.m_RemovedRightSupportCRUErrors.size(); i += 1)
								{
									devmgr.versioned.symbol.ComponentRef lCruRef;
									if (((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedRightSupportCRUErrors.@get(i)).getRecFailureType().getValue() == 88)
										lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedRightSupportCRUErrors.@get(i)).getSupportCruRemoved();
									else
										lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_RemovedRightSupportCRUErrors.@get(i)).getTempSensorRemoved();
									if (m_StorageArrayInfo.getSupportCRUInfoFor(lCruRef) == null)
									{
										this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
										this.insert(this.getXBBComponentLabel(lCruRef), this.m_Normal, 0, false);
										this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
									}
								}
							}
						}
						else
						{
							if (m_StorageArrayInfo.getSupportCRUInfoFor(lComponentRef) == null)
							{
								this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
								this.insert(this.getXBBComponentLabel(lComponentRef), this.m_Normal, 0, false);
								this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
							}
						}
						break;
					}
				case 90:
				case 97:
					{
						// With errors grouped, the side's list of failed support CRUs is walked;
						// ungrouped, only this component is checked. A grouped location that is
						// neither side lists nothing.
						if (this.m_SupportCRUErrorGrouped)
						{
							string componentLocation = this.getSupportCRUComponentLocation(lComponentRef);
							if (componentLocation.ToLower().Equals("Left".ToLower()))
							{
								// A null or empty list writes nothing.
								if (this.m_FailedLeftSupportCRUErrors != null && this.m_FailedLeftSupportCRUErrors.size() > 0)
								{
									int i = 0;
									for (i = 0; i < this.m_FailedLeftSupportCRUErrors.size(); i += 1)
									{
										devmgr.versioned.symbol.ComponentRef lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_FailedLeftSupportCRUErrors.@get(i)).getSupportCruFail();
										if (m_StorageArrayInfo.getSupportCRUInfoFor(lCruRef) == null)
										{
											this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
											this.insert(this.getXBBComponentLabel(lCruRef), this.m_Normal, 0, false);
											this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
										}
									}
								}
							}
							else if (componentLocation.ToLower().Equals("Right ".ToLower()))
							{
								if (this.m_FailedRightSupportCRUErrors != null && this.m_FailedRightSupportCRUErrors.size() > 0)
								{
									int i = 0;
									for (i = 0; i < this.m_FailedRightSupportCRUErrors.size(); i += 1)
									{
										devmgr.versioned.symbol.ComponentRef lCruRef = ((devmgr.versioned.symbol.FailureTypeEntry)this.m_FailedRightSupportCRUErrors.@get(i)).getSupportCruFail();
										if (m_StorageArrayInfo.getSupportCRUInfoFor(lCruRef) == null)
										{
											this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
											this.insert(this.getXBBComponentLabel(lCruRef), this.m_Normal, 0, false);
											this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
										}
									}
								}
							}
						}
						else
						{
							if (m_StorageArrayInfo.getSupportCRUInfoFor(lComponentRef) == null)
							{
								this.insert("Subcomponent affected: {0}", this.m_Bold, 1, false);
								this.insert(this.getXBBComponentLabel(lComponentRef), this.m_Normal, 0, false);
								this.insert(java.text.MessageFormat.format("Component status - {0} ", this.m_OneArgument), this.m_Normal, 0, true);
							}
						}
						break;
					}
			}
		}

		/// <summary>
		/// Writes the tray IDs on one line; for example, trays 1, 2 and 3 give "1, 2, 3". Only the
		/// first ref is null-checked, and an empty array throws IndexOutOfRangeException at
		/// trayRef[0].
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildAffectedTraysInfo(devmgr.versioned.symbol.TrayRefList trayList)
		{
			devmgr.versioned.symbol.TrayRef[] trayRef = trayList.getTrayRef();
			if (null == (object)trayRef[0])
			{
				this.insert("Exiting from buildAffectedTraysInfo because the trayInfo was not found.", this.m_Normal, 1, true);
				return;
			}
			else
			{
				this.insert("Affected tray label ", this.m_Bold, 1, false);
				int i = 0;
				for (i = 0; i < trayRef.Length; i++)
				{
					TrayInfo trayInfo = m_StorageArrayInfo.getTrayInfoFor(trayRef[i]);
					// Every ID but the last is followed by ", ".
					if (i < trayRef.Length - 1)
						this.insert(global::java.lang.Integer.toString(trayInfo.getTrayId()) + ", ", this.m_Normal, 0, false);
					else
						this.insert(global::java.lang.Integer.toString(trayInfo.getTrayId()), this.m_Normal, 0, true);
				}
			}
		}

		/// <summary>
		/// Writes the enabled state, then one line per dependent feature view's state, with a comma
		/// after all but the last. Three features A, B and C give "A,", "B,", "C".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildGoldKeyNonCompliantInfo(devmgr.versioned.symbol.FeatureState lState)
		{
			java.util.ArrayList dependentFeaturesList = new java.util.ArrayList();
			FeatureView[] dependentViews = m_StorageArrayInfo.getFeatureViews(true);
			this.insert("Feature state: ", this.m_Bold, 1, false);
			this.insert((lState.getIsEnabled()) ? "enabled" : "disabled", this.m_Normal, 0, true);
			this.insert("Gold Key dependent features: ", this.m_Bold, 1, true);
			int q = 0;
			for (q = 0; q < dependentViews.Length; q += 1)
			{
				dependentFeaturesList.@add(new DetailedInfo.FeaturedCapability(this, dependentViews[q].getFeatureState()));
			}
			// Stops one short so the last item goes out below without a comma; an empty list skips
			// both.
			for (q = 0; (q < dependentFeaturesList.size() - 1); q += 1)
			{
				this.insert(global::java.lang.String.valueOf(dependentFeaturesList.@get(q)) + ",", this.m_Normal, 1, true);
			}
			if (dependentFeaturesList.size() > 0)
				this.insert(global::java.lang.String.valueOf(dependentFeaturesList.@get(dependentFeaturesList.size() - 1)), this.m_Normal, 1, true);
		}

		/// <summary>
		/// Only a miswire with exactly two port refs fills in channels and names. Otherwise
		/// portParent stays null and the notice below is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildControllerMiswireInfo(devmgr.versioned.symbol.ControllerMiswireError lControllerMiswire)
		{
			ChannelPortInfo[] channelPortInfos = m_StorageArrayInfo.getChannelPortInfos();
			int first = 0;
			int second = 0;
			string firstPortName = "";
			string secondPortName = "";
			devmgr.versioned.symbol.ChannelPortParent portParent = null;
			devmgr.versioned.symbol.ChannelPortRef[] portRefs = lControllerMiswire.getPortRefs();
			if (portRefs.Length == 2)
			{
				java.util.ArrayList list = new java.util.ArrayList();
				// Ports are matched by comparing ref token bytes, and list order follows portRefs.
				// Fewer than two matches make list.get(1) throw.
				for (int refCount = 0; refCount < portRefs.Length; refCount += 1)
				{
					for (int portInfoCount = 0; portInfoCount < channelPortInfos.Length; portInfoCount += 1)
					{
						if (java.util.Arrays.equals(channelPortInfos[portInfoCount].getPortRef().getRefToken(), portRefs[refCount].getRefToken()))
						{
							list.@add(channelPortInfos[portInfoCount]);
						}
					}
				}
				first = ((ChannelPortInfo)list.@get(0)).getChannel();
				second = ((ChannelPortInfo)list.@get(1)).getChannel();
				firstPortName = ((ChannelPortInfo)list.@get(0)).getPortName();
				secondPortName = ((ChannelPortInfo)list.@get(1)).getPortName();
				// The controller comes from the first port's parent only.
				portParent = ((ChannelPortInfo)list.@get(0)).getPortParent();
			}
			if (null == (object)portParent || null == (object)portParent.getControllerRef() || m_StorageArrayInfo.getControllerInfoFor(portParent.getControllerRef()) == null)
			{
				this.insert("Exiting from buildControllerMiswireInfo because the controllerInfo was not found.", this.m_Normal, 0, false);
				return;
			}
			ControllerInfo controllerInfo = m_StorageArrayInfo.getControllerInfoFor(portParent.getControllerRef());
			this.insert("Controller in slot - ", this.m_Bold, 0, false);
			this.insert(controllerInfo.getControllerSlotName(), this.m_Normal, 0, true);
			this.insert("Miswire Between:", this.m_Bold, 1, true);
			this.insert("Drive channel - ", this.m_Bold, 2, false);
			this.insert(global::java.lang.String.valueOf(first), this.m_Normal, 0, false);
			this.insert("Port for channel - ", this.m_Bold, 0, false);
			this.insert(firstPortName, this.m_Normal, 0, true);
			this.insert("and ", this.m_Bold, 2, true);
			this.insert("Drive channel - ", this.m_Bold, 2, false);
			this.insert(global::java.lang.String.valueOf(second), this.m_Normal, 0, false);
			this.insert("Port for channel - ", this.m_Bold, 0, false);
			this.insert(secondPortName, this.m_Normal, 0, true);
		}

		/// <summary>
		/// Only states 109 and 110 write anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildDeviceLimitsInfo(int deviceLimitState, devmgr.versioned.symbol.FeatureState lState)
		{
			switch (deviceLimitState)
			{
				case 109:
				case 110:
					{
						Feature lFeature = m_StorageArrayInfo.getFeature(lState.getFeatureId().getValue());
						// One less than the number of tray infos: 4 trays print 3.
						this.insert(java.text.MessageFormat.format("Current drive enclosures - {0} ", new object[]{global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfos().Length - 1)}), this.m_Normal, 1, true);
						this.insert(java.text.MessageFormat.format("Drive enclosures allowed - {0} ", new object[]{global::java.lang.Integer.valueOf(lFeature.getShippedLimit())}), this.m_Normal, 1, true);
						break;
					}
			}
		}

		/// <summary>
		/// Miswire types 1 to 4 each get a label and an origin port string built with 111. Any
		/// other value writes "Unknown miswire error" and no port line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildSasMiswireInfo(devmgr.versioned.symbol.SasPort lSasPort)
		{
			string sasPortString = null;
			string miswireType;
			switch (lSasPort.getMiswireType().getValue())
			{
				case 2:
					miswireType = "Miswired host - ";
					sasPortString = this.generateOriginSasPortString(lSasPort, 111);
					break;
				case 3:
					miswireType = "Miswired host adapter";
					sasPortString = this.generateOriginSasPortString(lSasPort, 111);
					break;
				case 4:
					miswireType = "Miswired ESM - ";
					sasPortString = this.generateOriginSasPortString(lSasPort, 111);
					break;
				case 1:
					miswireType = "Miswired SAS topology - ";
					sasPortString = this.generateOriginSasPortString(lSasPort, 111);
					break;
				default:
					miswireType = "Unknown miswire error";
					break;
			}
			this.insert("Miswire type: ", this.m_Bold, 0, false);
			this.insert(miswireType, this.m_Normal, 0, true);
			if (sasPortString != null)
			{
				this.insert("Miswired SAS port - ", this.m_Bold, 1, false);
				this.insert(sasPortString, this.m_Bold, 2, true);
			}
		}

		/// <summary>
		/// State 112 reads degraded, 397 and 398 give the two unknown-component texts, and any
		/// other value reads failed. The port string is built with 112 whatever the state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildSasFailedOrDegraded(int state, devmgr.versioned.symbol.SasPort lSasPort)
		{
			string status;
			if (state == 112)
				status = "degraded";
			else if (state == 397)
				status = "Unknown Component Failure";
			else if (state == 398)
				status = "Unknown Shared Component Failure";
			else
				status = "failed";
			this.insert("SAS Port Error: ", this.m_Bold, 0, false);
			this.insert(this.generateOriginSasPortString(lSasPort, 112), this.m_Normal, 1, false);
			this.insert(java.text.MessageFormat.format("{0}", new object[]{status}), this.m_Bold, 0, true);
		}

		/// <summary>
		/// Writes a fixed Disabled status without reading the array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildPremiumFeatureOutOfCompliance()
		{
			this.insert("Status: {0}", this.m_Bold, 0, false);
			this.insert("Disabled ", this.m_Normal, 0, false);
		}

		/// <summary>
		/// Names the array's current feature bundle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildFeatureNotCompliant()
		{
			this.insert("Current feature pack", this.m_Bold, 0, false);
			this.insert(m_StorageArrayInfo.getFeatureBundle().getName(), this.m_Normal, 1, true);
		}

		/// <summary>
		/// Writes the backup device's connector and status, then its parent controller's tray, slot
		/// and ready-to-remove flags.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildCacheBackup(devmgr.versioned.symbol.ComponentRef lBackupDeviceRef, int eventType)
		{
			StorageArrayInfo storageArrayInfo = this.m_StorageArrayInfo;
			CacheBackupDeviceInfo backupDeviceInfo = (CacheBackupDeviceInfo)storageArrayInfo.getObjectInfoFor(lBackupDeviceRef, ikvm.@internal.ClassLiteral<CacheBackupDeviceInfo>.Value);
			// Stops with a notice when the device isn't found or has no parent controller
			// reference or token.
			if (backupDeviceInfo == null || null == (object)backupDeviceInfo.getParentController() || null == (object)backupDeviceInfo.getParentController().getRefToken())
			{
				this.insert("Unable to get cache backup information.", this.m_Normal, 0, true);
				return;
			}
			this.insert("Component Reporting Problem: " + backupDeviceInfo.getDeviceConnectorString(), this.m_Bold, 0, true);
			// The status is printed as its numeric value.
			this.insert(java.text.MessageFormat.format("Status: {0}", new object[]{global::java.lang.String.valueOf(backupDeviceInfo.getBackupDeviceStatus().getValue())}), this.m_Normal, 0, true);
			ControllerInfo parentControllerInfo = storageArrayInfo.getControllerInfoFor(backupDeviceInfo.getParentController());
			string labelString;
			// When the parent controller isn't in the array info, the slot reads "Unknown
			// controller location" and the tray line is skipped. The method then returns before
			// the removal lines.
			if (null != (object)parentControllerInfo)
			{
				labelString = m_StorageArrayInfo.getControllerInfoFor(parentControllerInfo.getControllerRef()).getControllerSlotName();
			}
			else
				labelString = "Unknown controller location";
			this.insert("Location label - ", this.m_Bold, 1, false);
			if (null != (object)parentControllerInfo)
				this.insert(java.text.MessageFormat.format("Tray: {0}", new object[]{global::java.lang.Integer.valueOf(m_StorageArrayInfo.getTrayInfoFor(parentControllerInfo.getPhysicalLocation().getTrayRef()).getTrayId())}), this.m_Bold, 0, true);
			this.insert(java.text.MessageFormat.format("Slot: {0}", new object[]{labelString}), this.m_Normal, 0, true);
			if (null == (object)parentControllerInfo)
				return;
			this.insert("Removal allowed: ", this.m_Bold, 1, false);
			this.insert((!parentControllerInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove()) ? "No" : "Yes", this.m_Normal, 0, true, true);
			this.insert("Service LED on: ", this.m_Bold, 1, false);
			this.insert((!parentControllerInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator()) ? "No" : "Yes", this.m_Normal, 0, true);
		}

		/// <summary>
		/// Writes the backup device, location and removal flags of the mirror partner controller.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buildCacheInfoForInsufficientCapacity(devmgr.versioned.symbol.ControllerRef mirrorPartner)
		{
			CacheBackupDeviceInfo cacheBackupDeviceInfo = null;
			ControllerInfo lParentControllerInfo = m_StorageArrayInfo.getControllerInfoFor(mirrorPartner);
			// A partner missing from the array info writes the DETAILED_INFO_ERROR text as it
			// stands and nothing more.
			if (null == (object)lParentControllerInfo)
			{
				this.insert("DETAILED_INFO_ERROR", this.m_Normal, 0, false);
				return;
			}
			ControllerInfo lStackedCtlInfo = new ControllerInfo((devmgr.versioned.symbol.Controller)lParentControllerInfo);
			CacheBackupDeviceInfo[] backupDeviceInfos = this.m_StorageArrayInfo.getCacheBackupDevicesForController(lStackedCtlInfo);
			if (backupDeviceInfos != null)
			{
				// Only the last device in the array is reported; a null or empty array writes "Not
				// Available" for connector and status.
				for (int countCounter = 0; countCounter < backupDeviceInfos.Length; countCounter += 1)
				{
					cacheBackupDeviceInfo = backupDeviceInfos[countCounter];
				}
			}
			if (null != (object)cacheBackupDeviceInfo)
			{
				this.insert("Component Reporting Problem", this.m_Bold, 0, false);
				this.insert(java.text.MessageFormat.format("Cache backup connector - {0} ", new object[]{cacheBackupDeviceInfo.getDeviceConnectorString()}), this.m_Normal, 0, true);
				this.insert("Status: {0}", this.m_Bold, 1, false);
				this.insert(cacheBackupDeviceInfo.getStatusString(), this.m_Normal, 0, true);
			}
			else
			{
				this.insert("Component Reporting Problem", this.m_Bold, 0, false);
				this.insert("Not Available", this.m_Normal, 0, true);
				this.insert("Status: {0}", this.m_Bold, 1, false);
				this.insert("Not Available", this.m_Normal, 0, true);
			}
			this.insert("Location - ", this.m_Bold, 1, false);
			object[] oneArgument = new object[2];
			oneArgument[0] = this.getControllerTrayAndIDString(mirrorPartner);
			// Overwrites the shared m_OneArgument slot that other build methods also read.
			this.m_OneArgument[0] = lParentControllerInfo.getControllerSlotName();
			string enclosureString = java.text.MessageFormat.format("Controller in slot: {0}", this.m_OneArgument);
			ComponentWithLocation tempObj = JALUtil.getTopParentWithLocation(lParentControllerInfo);
			// The enclosure line is written only when the top parent with location has a name.
			if ((tempObj != null) && (tempObj.getName() != null))
			{
				oneArgument[1] = enclosureString;
				this.insert(java.text.MessageFormat.format("Enclosure id {0} ", oneArgument), this.m_Normal, 0, true);
			}
			this.insert("Component requiring service ", this.m_Bold, 0, false);
			string controllerSlotName = lParentControllerInfo.getControllerSlotName();
			this.insert(java.text.MessageFormat.format("Controller in slot: {0}", new object[]{controllerSlotName}), this.m_Normal, 0, true);
			this.insert("Ready to remove: ", this.m_Bold, 1, false);
			this.insert((!lParentControllerInfo.getRtrAttributes().getRtrAttributeData().getReadyToRemove()) ? "No" : "Yes", this.m_Normal, 0, true, true);
			this.insert("No", this.m_Bold, 1, false);
			this.insert((!lParentControllerInfo.getRtrAttributes().getRtrAttributeData().getHasReadyToRemoveIndicator()) ? "No" : "Yes", this.m_Normal, 0, true);
		}

	}
}
