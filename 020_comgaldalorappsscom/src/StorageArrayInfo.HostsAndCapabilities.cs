/*
 * Answers questions about one storage array by filtering its cached arrays: drives, SAS expanders,
 * free extents, volumes, hosts, host types, premium features, components, and the alarms, fans,
 * batteries and power supplies of each tray. Most methods scan one m_ array in a single pass,
 * compare references, gather the matches in a Java-style list or vector, and copy them into a
 * typed array of exactly that size. A host name is resolved to an OS type index in three steps:
 * getHostOSTypeIndex calls getHostTypeNumberFromHostName, which calls getHostInfoFor. The two
 * host-type lists differ only in how Windows entries are pruned, and both fall back to a
 * placeholder entry and are sorted.
 */
using System;

using devmgr.trace;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
public partial class StorageArrayInfo : StorageArray 
{
	/// <summary>
	/// Keeps the drives whose volume group reference equals volumeGroupRef, in input order. Drives
	/// that belong to no volume group are skipped, and an empty input gives an empty array.
	/// </summary>
	private DriveInfo[] getRequestedDriveInfosInVolGroup(VolumeGroupRef volumeGroupRef, DriveInfo[] driveInfos)
	{
		java.util.Vector vector = new java.util.Vector(driveInfos.Length);
		for(int j = 0; j < driveInfos.Length; j++)
		{
			VolumeGroupInfo volumegroupinfo = driveInfos[j].getVolumeGroupInfo();
			if(volumegroupinfo != null && volumegroupinfo.getReference().equals((SYMbolRef)volumeGroupRef))
			{
				vector.addElement(driveInfos[j]);
			}
		}

		DriveInfo[] adriveinfo = new DriveInfo[vector.size()];
		vector.copyInto((object[])adriveinfo);
		return adriveinfo;
	}

	 
	/// <summary>
	/// Inspects only expanders whose parent type value is 2 and whose parent controller reference
	/// is not null and equals the controller's reference token. Matches are returned in the order
	/// they appear in m_SasExpanders.
	/// </summary>
	public virtual SasExpanderInfo[] getSasExpandersForController(ControllerRef controller)
	{
		ManagementObjectReference cont = new ManagementObjectReference(controller.getRefToken());
		java.util.ArrayList list = new java.util.ArrayList();
		for(int i = 0; i < m_SasExpanders.Length; i++)
		{
			SasExpanderParent parent = m_SasExpanders[i].getParent();
			if(parent.getExpanderParentType().getValue() == 2)
			{
				ManagementObjectReference contRef = new ManagementObjectReference(parent.getParentController().getRefToken());
				if(!contRef.isNull() && contRef.equals(cont))
				{
					list.add(m_SasExpanders[i]);
				}
			}
		}
		
		return (SasExpanderInfo[])list.toArray(new SasExpanderInfo[list.size()]);
	}

	public virtual FreeExtentInfo[] getFreeExtentInfosInVolGroup(VolumeGroupRef volumeGroupRef)
	{
		java.util.ArrayList list = new java.util.ArrayList();
		for(int i = 0; i < m_FreeExtentInfo.Length; i++)
		{
			// Each extent's group reference is wrapped in a ManagementObjectReference so it can be
			// compared with volumeGroupRef through SYMbolRef equality.
			if(new ManagementObjectReference(m_FreeExtentInfo[i].getVolumeGroupRef()).equals((SYMbolRef)volumeGroupRef))
			{
				list.add(m_FreeExtentInfo[i]);
			}
		}
		return (FreeExtentInfo[])list.toArray(new FreeExtentInfo[list.size()]);
	}

	/// <summary>
	/// Returns the group's volumes in array order, except that volumes with metadata are kept in
	/// ascending preferred manager slot among themselves. Volumes without metadata stay where they
	/// were added. includeThin decides whether thin volumes take part.
	/// </summary>
	public virtual VolumeInfo[] getVolumeInfosInVolGroup(VolumeGroupRef volumeGroupRef, bool includeThin)
	{
		java.util.ArrayList list = new java.util.ArrayList();
		VolumeInfo[] allVols = getVolumeInfos(includeThin);
		for(int i = 0; i < allVols.Length; i++)
		{
			VolumeGroupInfo volGroup = allVols[i].getVolumeGroupInfo();
			if(volGroup != null && volGroup.getReference().equals((SYMbolRef)volumeGroupRef))
			{
				VolumeInfo volInfo = allVols[i];
				list.add(volInfo);
				MetadataVolumeInfo metaInfo = getMetadataVolumeInfoFor(volInfo);
				if(metaInfo != null)
				{
					int managerSlotNum = metaInfo.getPreferredManagerSlot();
					// Performs one insertion pass. The new volume is carried forward, and at each
					// metadata entry with a larger slot it swaps in and carries the displaced
					// volume instead. Example: with A (slot 3) and B (slot 5) already present,
					// adding C (slot 4) gives [A,B,C]. At j=1 C replaces B and B is carried, so
					// the result is [A,C,B].
					for(int j = 0; j < list.size(); j++)
					{
						if(getMetadataVolumeInfoFor((VolumeInfo)list.get(j)) != null && managerSlotNum < getMetadataVolumeInfoFor((VolumeInfo)list.get(j)).getPreferredManagerSlot())
						{
							VolumeInfo tempVolInfo = (VolumeInfo)list.get(j);
							list.set(j, volInfo);
							volInfo = tempVolInfo;
							managerSlotNum = getMetadataVolumeInfoFor(tempVolInfo).getPreferredManagerSlot();
						}
					}

					// The last position still holds the newly added volume. It is overwritten with
					// whichever volume is being carried, which is the new volume itself if no swap
					// happened.
					list.set(list.size() - 1, volInfo);
				}
			}
		}

		VolumeInfo[] volInfoArray = new VolumeInfo[list.size()];
		list.toArray(volInfoArray);
		return volInfoArray;
	}

	/// <summary>
	/// With false this delegates to the parameterless overload. With true it returns all thick
	/// volumes followed by all thin ones, in one array whose length is the sum of both.
	/// </summary>
	public virtual VolumeInfo[] getVolumeInfos(bool includeThin)
	{
		if(!includeThin)
			return getVolumeInfos();
		VolumeInfo[] infos = new VolumeInfo[m_VolumeInfo.Length + m_ThinVolumeInfo.Length];
		int index = 0;
		VolumeInfo[] volumeInfos = m_VolumeInfo;
		for(int i = 0; i < volumeInfos.Length; i++)
		{
			VolumeInfo volumeInfo = volumeInfos[i];
			infos[index++] = volumeInfo;
		}

		ThinVolumeInfo[] thinVolumeInfos = m_ThinVolumeInfo;
		for(int i = 0; i < thinVolumeInfos.Length; i++)
		{
			ThinVolumeInfo thinVolumeInfo = thinVolumeInfos[i];
			infos[index++] = thinVolumeInfo;
		}

		return infos;
	}

	/// <summary>
	/// The first metadata volume whose associated volume has the same reference wins. Returns null
	/// when none matches. volume must not be null.
	/// </summary>
	public virtual MetadataVolumeInfo getMetadataVolumeInfoFor(VolumeInfo volume)
	{
		ManagementObjectReference volRef = volume.getReference();
		for(int i = 0; i < m_MetadataVolumeInfo.Length; i++)
		{
			VolumeInterface volInfo = m_MetadataVolumeInfo[i].getAssociatedVolumeInfo();
			if(volRef.equals(volInfo.getReference()))
			{
				return m_MetadataVolumeInfo[i];
			}
		}

		return null;
	}

	 
	public virtual ClusterInfo[] getClusterInfos()
	{
		return m_ClusterInfo;
	}
		 
	public virtual HostInfo[] getHostInfos()
	{
		return m_HostInfo;
	}
	 
	/// <summary>
	/// Builds one entry per valid host type, tagged with its position i in the host-specific
	/// values. Among types whose translated label starts with "Windows" or "Vista", at most one is
	/// taken through the cluster branch and at most one through the general branch. Example: for
	/// [W2KNETCLDMP, W2KNETNCLDMP, another Windows type], the first is taken as the cluster entry.
	/// The second falls through and becomes the general Windows entry, and the third is dropped.
	/// </summary>
	public virtual HostValuesIndex[] getHostValuesIndexes()
	{
		HostSpecificValues[] HostSpecificVals = getHostSpecificVals();
		java.util.ArrayList list = new java.util.ArrayList();
		bool windowsOnlyOnePresent = false;
		bool windowsClusterOnlyOnePresent = false;
		// Never reassigned, so the Windows check always runs.
		bool useWindowsTranslation = true;
		for(int i = 0; i < HostSpecificVals.Length; i++)
		{
			if(HostValuesIndex.isValidHostType(HostSpecificVals[i]))
			{
				byte[] hostPortTypeVal = HostSpecificVals[i].getHostPortType().getValue();
				string hostLabelString = HostTypeLabelTranslator.getTranslatedLabel(HostTypeLabelTranslator.getUnTranslatedLabel(hostPortTypeVal));
				if(useWindowsTranslation && (hostLabelString.StartsWith("Windows", StringComparison.Ordinal) || hostLabelString.StartsWith("Vista", StringComparison.Ordinal)))
				{
					string unTranslatedString = HostTypeLabelTranslator.getUnTranslatedLabel(HostSpecificVals[i].getHostPortType().getValue());
					if(unTranslatedString == "W2KNETCLDMP" || unTranslatedString == "W2KNETNCLDMP")
					{
						if(!windowsClusterOnlyOnePresent)
						{
							list.add(new HostValuesIndex(HostSpecificVals[i], i));
							windowsClusterOnlyOnePresent = true;
							continue;
						}
					}
					if(!windowsOnlyOnePresent)
					{
						list.add(new HostValuesIndex(HostSpecificVals[i], i));
						windowsOnlyOnePresent = true;
					}
				} else
				{
					list.add(new HostValuesIndex(HostSpecificVals[i], i));
				}
			}
		}

		// An empty result is replaced by one placeholder labelled "No Valid Host Types", which
		// uses the default host port type index. Callers therefore never get an empty array.
		if(list.size() == 0)
		{
			if(Trace.isTracing(79))
			{
				Trace.println(79, "StorageArrayInfo: No valid host types were returned from the ObjectBundle. Creating a fake default entry.");
			}
			list.add(HostValuesIndex.createBasicHostValuesIndex("No Valid Host Types", getDefaultHostPortTypeIndex()));
		}
		HostValuesIndex[] hostValuesIndex = new HostValuesIndex[list.size()];
		hostValuesIndex = (HostValuesIndex[])list.toArray(hostValuesIndex);
		// The order comes from HostValuesIndex's own comparison, not from position i.
		java.util.Arrays.sort(hostValuesIndex);
		return hostValuesIndex;
	}

	 
	/// <summary>
	/// Uses an exact, case-sensitive match against each host label and returns the first hit. A
	/// null name or no match gives null.
	/// </summary>
	public virtual HostInfo getHostInfoFor(string hostName)
	{
		HostInfo[] HostInfo = getHostInfos();
		if(hostName == null)
		{
			return null;
		}
		for(int i = 0; i < HostInfo.Length; i++)
		{
			if(hostName.Equals(HostInfo[i].getHostLabel()))
			{
				return HostInfo[i];
			}
		}

		return null;
	}

	 
	/// <summary>
	/// Same as getHostValuesIndexes but without the Windows pruning, so every valid host type
	/// appears. It keeps the same placeholder fallback and sort.
	/// </summary>
	private HostValuesIndex[] getHostValuesIndexesForDisplay()
	{
		HostSpecificValues[] HostSpecificVals = getHostSpecificVals();
		java.util.ArrayList list = new java.util.ArrayList();
		for(int i = 0; i < HostSpecificVals.Length; i++)
		{
			if(HostValuesIndex.isValidHostType(HostSpecificVals[i]))
			{
				list.add(new HostValuesIndex(HostSpecificVals[i], i));
			}
		}

		if(list.size() == 0)
		{
			if(Trace.isTracing(79))
			{
				Trace.println(79, "StorageArrayInfo: No valid host types were returned from the ObjectBundle. Creating a fake default entry for display only.");
			}
			list.add(HostValuesIndex.createBasicHostValuesIndex("No Valid Host Types", getDefaultHostPortTypeIndex()));
		}
		HostValuesIndex[] hostValuesIndex = new HostValuesIndex[list.size()];
		hostValuesIndex = (HostValuesIndex[])list.toArray(hostValuesIndex);
		java.util.Arrays.sort(hostValuesIndex);
		return hostValuesIndex;
	}

	 
	/// <summary>
	/// localHost must not be null. An unknown label yields -1 from the lookup, and the default host
	/// port type index is used in its place.
	/// </summary>
	public virtual int getHostOSTypeIndex(HostInfo localHost)
	{
		int osTypeIndex = getHostTypeNumberFromHostName(localHost.getHostLabel());
		if(osTypeIndex < 0)
		{
			osTypeIndex = getDefaultHostPortTypeIndex();
		}
		return osTypeIndex;
	}

	 
	/// <summary>
	/// -1 is rejected before the list is built. The list is rebuilt on every call. If there are no
	/// valid types, the placeholder can match when osIndex equals the default index.
	/// </summary>
	public virtual HostValuesIndex getHostValuesByIndexForDisplay(int osIndex)
	{
		if(osIndex == -1)
		{
			return null;
		}
		HostValuesIndex[] hostValList = getHostValuesIndexesForDisplay();
		for(int i = 0; i < hostValList.Length; i++)
		{
			if(hostValList[i].getIndex() == osIndex)
			{
				return hostValList[i];
			}
		}

		return null;
	}

	 
	/// <summary>
	/// Returns -1 for a null or unknown name, otherwise the host's own type index.
	/// </summary>
	public virtual int getHostTypeNumberFromHostName(string hostName)
	{
		HostInfo host = getHostInfoFor(hostName);
		if(host == null)
			return -1;
		else
			return host.getHostTypeIndex();
	}

	 
	public virtual HostPortInfo[] getHostPortInfos()
	{
		return m_HostPortInfo;
	}
	 
	/// <summary>
	/// The first feature with a matching capability value decides the result. If no feature
	/// matches, the result is false.
	/// </summary>
	[Obsolete]
	public virtual bool isPremiumFeatureEnabled(int capability)
	{
		PremiumFeature[] features = getPremiumFeatures();
		for(int i = 0; i < features.Length; i++)
		{
			if(features[i].getCapability().getValue() == capability)
			{
				return features[i].getIsEnabled();
			}
		}

		return false;
	}

	 
	/// <summary>
	/// Same lookup as isPremiumFeatureEnabled, but the feature must be both enabled and compliant.
	/// </summary>
	[Obsolete]
	public virtual bool isPremiumFeatureEnabledAndCompliant(int capability)
	{
		PremiumFeature[] features = getPremiumFeatures();
		for(int i = 0; i < features.Length; i++)
		{
			if(features[i].getCapability().getValue() == capability)
			{
				return features[i].getIsEnabled() && features[i].getIsCompliant();
			}
		}

		return false;
	}

	 
	/// <summary>
	/// Returns true as soon as any reported capability has the requested value.
	/// </summary>
	[Obsolete]
	public virtual bool isCapabilityEnabled(int capability)
	{
		bool capabilitySet = false;
		Capability[] capabilities = getCapabilities();
		for(int i = 0; i < capabilities.Length; i++)
		{
			if(capabilities[i].getValue() == capability)
			{
				capabilitySet = true;
				break;
			}
		}

		return capabilitySet;
	}

	 
	/// <summary>
	/// Reports whether capability value 15 is present, using the obsolete capability check.
	/// </summary>
	public virtual bool isStagedDownloadSupported()
	{
		if(isCapabilityEnabled(15))
		{
			return true;
		} else
		{
			return false;
		}
	}

	 
	/// <summary>
	/// Checks for host interface type value 5.
	/// </summary>
	public virtual bool hasISCSIHostIoInterfaces()
	{
		return hasHostIoInterfaceOfType(5);
	}

	/// <summary>
	/// The loop condition tolerates a null array of bundled features, but getFeatureBundle() itself
	/// must return non-null. A miss is traced at level 79 before null is returned.
	/// </summary>
	public virtual BundledFeature getBundledFeature(int featureIDValue)
	{
		BundledFeature[] featureBundle = getFeatureBundle().getBundledFeatures();
		for(int i = 0; featureBundle != null && i < featureBundle.Length; i++)
		{
			if(featureIDValue == featureBundle[i].getFeatureId().getValue())
			{
				return featureBundle[i];
			}
		}

		if(Trace.isTracing(79))
		{
			Trace.println(79, "StorageArrayInfo.getBundledFeature: feature " + featureIDValue + " was not found in feature bundle; returning null");
		}
		return null;
	}

	 
	/// <summary>
	/// Wraps the bundled feature together with this array. Returns null when the feature id is not
	/// in the bundle.
	/// </summary>
	public virtual FeatureView getFullFeatureView(FeatureId featureIdValue)
	{
		FeatureView fullFeature = null;
		BundledFeature feature = getBundledFeature(featureIdValue.getValue());
		if(feature != null)
		{
			fullFeature = new FeatureView(feature, this);
		}
		return fullFeature;
	}

	/// <summary>
	/// Includes a component if any ancestor in its getParent chain, not only its direct parent,
	/// equals parent. The component itself is never compared. The break keeps a component from
	/// being added more than once.
	/// </summary>
	protected internal virtual ComponentWithLocation[] getComponentsForParent(ComponentWithLocation parent, ComponentWithLocation[] components)
	{
		java.util.ArrayList list = new java.util.ArrayList();
        ComponentWithLocation[] componentWithLocationArray = components;
		int i = componentWithLocationArray.Length;
		for(int j = 0; j < i; j++)
		{
            ComponentWithLocation componentWithLocation = componentWithLocationArray[j];
			for(ComponentWithLocation componentWithLocation1 = componentWithLocation.getParent(); componentWithLocation1 != null; componentWithLocation1 = componentWithLocation1.getParent())
			{
				if(componentWithLocation1.Equals(parent))
				{
					list.add(componentWithLocation);
					break;
				}
			}
		}

		// The result array is created with the runtime element type of components, so callers can
		// cast it back to the array type they passed in.
		return (ComponentWithLocation[])list.toArray((ComponentWithLocation[])System.Array.CreateInstance(components.GetType().GetElementType(), list.size()));
	}

	 
	/// <summary>
	/// Returns false when m_ControllerInfo is null. Otherwise it takes the host interfaces of the
	/// first controller that reports a non-empty list, and only that list is searched for the type.
	/// </summary>
	private bool hasHostIoInterfaceOfType(int interfaceType)
	{
		if(m_ControllerInfo == null)
		{
			return false;
		}
		IOInterfaceTypeData[] hostInterfaces = null;
		bool hasInterfaces = false;
		ControllerInfo[] controllers = m_ControllerInfo;
		int count = controllers.Length;
		
		ControllerInfo controller;
		for(int j = 0; j < count; j++)
		{
			controller = controllers[j];
			hostInterfaces = controller.getHostInterfaces();
			hasInterfaces = hostInterfaces != null && hostInterfaces.Length > 0;
			if(hasInterfaces)
			{
				break;
			}
		}

		if(hasInterfaces)
		{
			IOInterfaceTypeData[] interfaces = hostInterfaces;
			count = interfaces.Length;
			for(int j = 0; j < count; j++)
			{
				IOInterfaceTypeData iointerfacetypedata = interfaces[j];
				if(iointerfacetypedata.getInterfaceType().getValue() == interfaceType)
				{
					return true;
				}
			}

		}
		return false;
	}

	/// <summary>
	/// Channels 1 to 4 map to the matching digit. Any other value returns "Unknown" with a warning,
	/// and a channel below 1 logs an extra warning first. Example: channel 0 logs both warnings and
	/// returns "Unknown".
	/// </summary>
	public static string getEthernetInterfaceChannelName(EthernetInterface ethInfc)
	{
		if(ethInfc.getChannel() < 1 && Trace.isTracing(79, java.util.logging.Level.WARNING))
		{
			Trace.println(79, java.util.logging.Level.WARNING, "Failed assumption: Ethernet channel numbers start at 1");
		}
		switch(ethInfc.getChannel())
		{
		default:
			break;

		case 1: 
			return "1";

		case 2: 
			return "2";

		case 3: 
			return "3";

		case 4: 
			return "4";
		}
		if(Trace.isTracing(79, java.util.logging.Level.WARNING))
		{
			Trace.println(79, java.util.logging.Level.WARNING, "Could not determine channel name for Ethernet Interface: channel = " + ethInfc.getChannel());
		}
		return "Unknown";
	}

	public override string toString()
	{
		return "StorageArrayInfo";
	}
	public virtual ManagementObjectReference getReference()
	{
		return m_Ref;
	}
	public virtual bool isRoot()
	{
		return true;
	}
	public virtual bool isBatteryPartOfConfig()
	{
		return m_BatteryInConfig;
	}
	 
	public virtual byte[] getWorldWideName()
	{
		return getSaData().getSaId().getWorldWideName();
	}
	public virtual int getManagementType()
	{
		// Attributes are stored as type/value pairs, so only even indices are checked for type 2,
		// and the value that follows is returned.
		int[] reportedAttrs = getSaData().getArrayAttributes();
        for(int i = 0; i < reportedAttrs.Length; i += 2)
		{
			if(reportedAttrs[i] != 2)
				continue;
			try
			{
				// attributes are stored as pairs of attribute type, attribute value in a single array
				return reportedAttrs[i + 1];
			}
			catch(System.IndexOutOfRangeException e)
			{
                // This is reached only when type 2 sits at the last index of an odd-length array.
                // The error is traced and the loop ends without a value.
                Trace.println(79, "StorageArrayInfo: IndexOutOfBoundsException occurred while matching array startup mode");
                Trace.printStackTrace(79, e);
			}
		}
		// When no type 2 attribute is found, 1 is returned after a level 0 trace.
		Trace.println(0, "StorageArrayInfo: No defined Management Type in the SAData.");
		return 1;
	}
	
	/// <summary>
	/// The loop does not stop at a match, so the last alarm whose tray reference matches wins.
	/// Returns null when none matches.
	/// </summary>
	public virtual AlarmInfo getAlarmInfoForTray(TrayInfo trayInfo)
	{
		AlarmInfo info = null;
		for(int i = 0; i < m_AlarmInfos.Length; i++)
		{
			if(m_AlarmInfos[i].getLocationInfo().getTrayInfo().getReference().equals(trayInfo.getReference()))
			{
				info = m_AlarmInfos[i];
			}
		}

		return info;
	}
    
	/// <summary>
	/// isControllerLocation selects either only controller-specific batteries or only the others.
	/// The location is compared with each slot name ignoring case.
	/// </summary>
	public virtual BatteryInfo[] getBatteryInfosAt(string location, bool isControllerLocation)
	{
		int addBattery = isControllerLocation ? 1 : 0;
		java.util.ArrayList list = new java.util.ArrayList();
		for(int i = 0; i < m_BatteryInfos.Length; i++)
		{
			if(addBattery != 0 && !m_BatteryInfos[i].isControllerSpecific())
				continue;
			if(addBattery == 0 && m_BatteryInfos[i].isControllerSpecific())
				continue;
			if(location.Equals(m_BatteryInfos[i].getLocationSlotName(), StringComparison.OrdinalIgnoreCase))
			{
				list.add(m_BatteryInfos[i]);
			}
		}

		BatteryInfo[] validBatteries = new BatteryInfo[list.size()];
		list.toArray(validBatteries);
		return validBatteries;
	}
	
	/// <summary>
	/// Collects the fans whose location tray reference equals the given tray's reference, in
	/// m_FanInfos order.
	/// </summary>
	public virtual FanInfo[] getFanInfosForTray(TrayInfo trayInfo)
	{
		java.util.Vector vector = new java.util.Vector();
		for(int i = 0; i < m_FanInfos.Length; i++)
		{
			if(m_FanInfos[i].getLocationInfo().getTrayInfo().getReference().equals(trayInfo.getReference()))
			{
				vector.addElement(m_FanInfos[i]);
			}
		}
		FanInfo[] fanInfoArray = new FanInfo[vector.size()];
		vector.copyInto((object[])fanInfoArray);
		vector.removeAllElements();
		return fanInfoArray;
	}
	
	/// <summary>
	/// Unlike getBatteryInfosAt, this ignores whether a battery is controller-specific and matches
	/// only on the tray reference.
	/// </summary>
	public virtual BatteryInfo[] getBatteryInfosForTray(TrayInfo trayInfo)
	{
		java.util.Vector vector = new java.util.Vector();
		for(int i = 0; i < m_BatteryInfos.Length; i++)
		{
			if(m_BatteryInfos[i].getLocationInfo().getTrayInfo().getReference().equals(trayInfo.getReference()))
			{
				vector.addElement(m_BatteryInfos[i]);
			}
		}
		BatteryInfo[] batteryInfoArray = new BatteryInfo[vector.size()];
		vector.copyInto((object[])batteryInfoArray);
		vector.removeAllElements();
		return batteryInfoArray;
	}
	
	/// <summary>
	/// Collects the power supplies located in the given tray, matched by tray reference, in array
	/// order.
	/// </summary>
	public virtual PowerSupplyInfo[] getPowerSupplyInfosForTray(TrayInfo trayInfo)
	{
		java.util.Vector vector = new java.util.Vector();
		for(int i = 0; i < m_PowerSupplyInfos.Length; i++)
		{
			if(m_PowerSupplyInfos[i].getLocationInfo().getTrayInfo().getReference().equals(trayInfo.getReference()))
			{
				vector.addElement(m_PowerSupplyInfos[i]);
			}
		}
		PowerSupplyInfo[] powerSupplyInfoArray = new PowerSupplyInfo[vector.size()];
		vector.copyInto((object[])powerSupplyInfoArray);
		vector.removeAllElements();
		return powerSupplyInfoArray;
	}
	
}
}
