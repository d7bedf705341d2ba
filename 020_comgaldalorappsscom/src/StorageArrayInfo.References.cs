/*
 * Turns the array's stored reference arrays into typed info arrays, and builds those reference
 * arrays from raw bundle data. swizzleReferences sends each reference array through
 * updateInfoObject, which looks each reference up in the shared m_ObjectGraph and lets the
 * resolved object resolve its own references. It then copies the results into exactly sized typed
 * arrays, and splits some of them into subsets. populateDevicesArray and the build*ObjectGraph
 * methods work the other way: they wrap raw device records, register the wrappers in m_ObjectGraph
 * and keep their references. updateInfoObject also writes shared state: m_VirtualDriveList and the
 * two volume hash maps.
 */
using System;
using System.Reflection;
using System.Text;
using devmgr.trace;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using java.util;
using java.util.logging;
namespace com.galdalor.apps.scom
{
	public partial class StorageArrayInfo : StorageArray
	{
		/// <summary>
		/// Rebuilds every info array from the matching reference array. Each block sizes a new
		/// array to the resolved vector and copies it in, so references that are dropped leave no
		/// null slots.
		/// </summary>
		public virtual void swizzleReferences()
		{
			// Scratch collections for the subsets split off below: host-side minihubs, drive-side
			// minihubs, removed drives, disk pools and consistency-group PIT groups.
			Vector vector = new Vector();
			Vector vector2 = new Vector();
			ArrayList arrayList = new ArrayList();
			ArrayList arrayList2 = new ArrayList();
			ArrayList arrayList3 = new ArrayList();
			Vector arrayList4 = this.updateInfoObject(this.m_ConcatVolumeMemberRefs);
			this.m_ConcatVolumeMemberInfos = new ConcatVolumeMemberInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ConcatVolumeMemberInfos);
			arrayList4 = this.updateInfoObject(this.m_SupportCRURef);
			this.m_SupportCRUInfos = new SupportCRUInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_SupportCRUInfos);
			arrayList4 = this.updateInfoObject(this.m_FanRef);
			this.m_FanInfos = new FanInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_FanInfos);
			arrayList4 = this.updateInfoObject(this.m_AlarmRef);
			this.m_AlarmInfos = new AlarmInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AlarmInfos);
			arrayList4 = this.updateInfoObject(this.m_BatteryRef);
			this.m_BatteryInfos = new BatteryInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_BatteryInfos);
			arrayList4 = this.updateInfoObject(this.m_PowerSupplyRef);
			this.m_PowerSupplyInfos = new PowerSupplyInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PowerSupplyInfos);
			arrayList4 = this.updateInfoObject(this.m_EsmRef);
			this.m_EsmInfos = new EsmInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_EsmInfos);
			arrayList4 = this.updateInfoObject(this.m_UpsRef);
			this.m_UpsInfos = new UpsInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_UpsInfos);
			arrayList4 = this.updateInfoObject(this.m_AllMinihubRef);
			this.m_AllMinihubInfos = new MinihubInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AllMinihubInfos);
			// Minihub type 1 goes to the host-side list and type 2 to the drive-side list. A hub
			// of any other type stays only in m_AllMinihubInfos.
			for (int i = 0; i < this.m_AllMinihubInfos.Length; i++)
			{
				if (this.m_AllMinihubInfos[i].getMinihubData().getMinihubType().getValue() == 1)
				{
					vector.addElement(this.m_AllMinihubInfos[i]);
				}
				else
				{
					if (this.m_AllMinihubInfos[i].getMinihubData().getMinihubType().getValue() == 2)
					{
						vector2.addElement(this.m_AllMinihubInfos[i]);
					}
				}
			}
			this.m_HostSideMinihubInfos = new MinihubInfo[vector.size()];
			vector.copyInto(this.m_HostSideMinihubInfos);
			vector.removeAllElements();
			this.m_DriveSideMinihubInfos = new MinihubInfo[vector2.size()];
			vector2.copyInto(this.m_DriveSideMinihubInfos);
			vector2.removeAllElements();
			arrayList4 = this.updateInfoObject(this.m_GbicRef);
			this.m_GbicInfos = new GbicInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_GbicInfos);
			arrayList4 = this.updateInfoObject(this.m_HostBoardRef);
			this.m_HostBoardInfos = new HostBoardInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_HostBoardInfos);
			arrayList4 = this.updateInfoObject(this.m_SfpRef);
			this.m_SfpInfos = new SfpInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_SfpInfos);
			arrayList4 = this.updateInfoObject(this.m_InterconnectCRURef);
			this.m_InterconnectCRUInfos = new InterconnectCRUInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_InterconnectCRUInfos);
			arrayList4 = this.updateInfoObject(this.m_ControllerRef);
			this.m_ControllerInfo = new ControllerInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ControllerInfo);
			// Reset just before the drive references are resolved, because updateInfoObject
			// appends tray-less status-6 drives to this list. Without the reset, drives from an
			// earlier call would pile up.
			this.m_VirtualDriveList = new ArrayList();
			arrayList4 = this.updateInfoObject(this.m_DriveRef);
			this.m_AllDriveInfo = new DriveInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AllDriveInfo);
			// m_AllDriveInfo was copied before this loop, so it still holds status-6 drives that
			// have a tray. Removing them through the iterator leaves only the other drives for
			// m_DriveInfo. Tray-less status-6 drives never reach this vector and appear only in
			// the virtual list.
			Iterator enumerator = arrayList4.iterator();
			while (enumerator.hasNext())
			{
				DriveInfo driveInfo = (DriveInfo)enumerator.next();
				if (driveInfo.getStatus().getValue() == 6)
				{
					enumerator.remove();
					arrayList.add(driveInfo);
				}
			}
			this.m_DriveInfo = new DriveInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_DriveInfo);
			this.m_RemovedDriveInfo = new DriveInfo[arrayList.size()];
			arrayList.toArray(this.m_RemovedDriveInfo);
			this.m_VirtualDriveInfo = new DriveInfo[this.m_VirtualDriveList.size()];
			this.m_VirtualDriveList.toArray(this.m_VirtualDriveInfo);
			arrayList4 = this.updateInfoObject(this.m_ChannelPortRef);
			if (arrayList4 != null)
			{
				this.m_ChannelPortInfos = new ChannelPortInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_ChannelPortInfos);
			}
			else
			{
				this.m_ChannelPortInfos = new ChannelPortInfo[0];
			}
			arrayList4 = this.updateInfoObject(this.m_SasExpanderRef);
			this.m_SasExpanders = new SasExpanderInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_SasExpanders);
			arrayList4 = this.updateInfoObject(this.m_VolumeRef);
			this.m_VolumeInfo = new VolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_VolumeInfo);
			arrayList4 = this.updateInfoObject(this.m_ThinVolumeRef);
			this.m_ThinVolumeInfo = new ThinVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ThinVolumeInfo);
			// The access volume is a single reference, so it is resolved directly rather than
			// through updateInfoObject. If it cannot be resolved, m_AccessVolumeInfo stays null,
			// and building the trace message needs m_AccessVolumeRef itself to be non-null.
			this.m_AccessVolumeInfo = (AccessVolumeInfo)this.m_ObjectGraph.resolveReference(this.m_AccessVolumeRef);
			if (this.m_AccessVolumeInfo != null)
			{
				this.m_AccessVolumeInfo.swizzleReferences(this.m_ObjectGraph);
			}
			else
			{
				if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().Append("**** StorageArrayInfo: Object graph contains bad AccessVolumeRef ").Append(Trace.bytesToString(this.m_AccessVolumeRef.getRawRef())).ToString());
				}
			}
			arrayList4 = this.updateInfoObject(this.m_VolumeGroupRef);
			this.m_VolumeGroupInfo = new VolumeGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_VolumeGroupInfo);
			// m_VolumeGroupInfo keeps every group. The loop then moves disk pools out, so
			// m_LegacyVolumeGroupInfo gets the non-pool groups and m_DiskPool gets the pools.
			enumerator = arrayList4.iterator();
			while (enumerator.hasNext())
			{
				VolumeGroupInfo volumeGroupInfo = (VolumeGroupInfo)enumerator.next();
				if (volumeGroupInfo.isDiskPool())
				{
					enumerator.remove();
					arrayList2.add(volumeGroupInfo);
				}
			}
			this.m_LegacyVolumeGroupInfo = new VolumeGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_LegacyVolumeGroupInfo);
			this.m_DiskPool = new VolumeGroupInfo[arrayList2.size()];
			arrayList2.toArray(this.m_DiskPool);
			arrayList4 = this.updateInfoObject(this.m_FreeExtentRef);
			this.m_FreeExtentInfo = new FreeExtentInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_FreeExtentInfo);
			arrayList4 = this.updateInfoObject(this.m_TrayRef);
			this.m_TrayInfo = new TrayInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_TrayInfo);
			arrayList4 = this.updateInfoObject(this.m_FlashCachRefs);
			this.m_FlashCacheInfos = new FlashCacheInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_FlashCacheInfos);
			arrayList4 = this.updateInfoObject(this.m_ClusterRef);
			this.m_ClusterInfo = new ClusterInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ClusterInfo);
			arrayList4 = this.updateInfoObject(this.m_HostRef);
			this.m_HostInfo = new HostInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_HostInfo);
			arrayList4 = this.updateInfoObject(this.m_HostPortRef);
			this.m_HostPortInfo = new HostPortInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_HostPortInfo);
			// getHostValuesByIndex returns null both for the -1 sentinel and for an index with no
			// entry. Either way the port is traced and given the default host port type, so later
			// lookups always find a valid type.
			for (int i = 0; i < this.m_HostPortInfo.Length; i++)
			{
				if (this.getHostValuesByIndex(this.m_HostPortInfo[i].getHostPortTypeIndex()) == null)
				{
					if (Trace.isTracing(79))
					{
						Trace.println(79, new StringBuilder().Append("**** StorageArrayInfo: Object Graph contains host port with bad type index ").Append(this.m_HostPortInfo[i].getHostPortTypeIndex()).Append(Trace.bytesToString(this.m_HostPortRef[i].getRawRef())).ToString());
					}
					this.m_HostPortInfo[i].setHostPortTypeIndex(this.getDefaultHostPortTypeIndex());
				}
			}
			arrayList4 = this.updateInfoObject(this.m_TargetRefs);
			this.m_TargetInfos = new TargetInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_TargetInfos);
			arrayList4 = this.updateInfoObject(this.m_InitiatorRefs);
			this.m_InitiatorInfos = new InitiatorInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_InitiatorInfos);
			arrayList4 = this.updateInfoObject(this.m_RemoteTargetRefs);
			this.m_RemoteTargetInfos = new RemoteTargetInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_RemoteTargetInfos);
			arrayList4 = this.updateInfoObject(this.m_LunMappingRef);
			// Insertion sort by LUN into vector3. At step i vector3 holds i items, so j < i stays
			// in range, and reaching j == i means no larger LUN was found, so the item is
			// appended. For LUNs 5,2,7,2 the result grows as [5], [2,5], [2,5,7], [2,2,5,7]. The
			// strict < keeps equal LUNs in their input order.
			Vector vector3 = new Vector(arrayList4.size());
			for (int i = 0; i < arrayList4.size(); i++)
			{
				int j;
				for (j = 0; j < i; j++)
				{
					if (((LunMappingInfo)arrayList4.elementAt(i)).getLun() < ((LunMappingInfo)vector3.elementAt(j)).getLun())
					{
						vector3.insertElementAt(arrayList4.elementAt(i), j);
						break;
					}
				}
				if (i == j)
				{
					vector3.addElement(arrayList4.elementAt(i));
				}
			}
			this.m_LunMappingInfo = new LunMappingInfo[vector3.size()];
			vector3.copyInto(this.m_LunMappingInfo);
			arrayList4 = this.updateInfoObject(this.m_SnapshotRef);
			this.m_SnapshotVolumeInfo = new SnapshotVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_SnapshotVolumeInfo);
			// Links each snapshot back to its base volume. This only happens when
			// JALUtil.isVolumeInfo accepts the base object, so other base kinds get no
			// back-reference.
			for (int i = 0; i < this.m_SnapshotVolumeInfo.Length; i++)
			{
				if (JALUtil.isVolumeInfo(this.m_SnapshotVolumeInfo[i].getBaseVolumeInfo()))
				{
					VolumeInfo baseVolumeInfo = (VolumeInfo)this.m_SnapshotVolumeInfo[i].getBaseVolumeInfo();
					baseVolumeInfo.addAssociatedSnapshot(this.m_SnapshotVolumeInfo[i]);
				}
			}
			arrayList4 = this.updateInfoObject(this.m_GhostVolumeRef);
			this.m_GhostVolumeInfo = new GhostVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_GhostVolumeInfo);
			arrayList4 = this.updateInfoObject(this.m_MetadataVolumeRef);
			this.m_MetadataVolumeInfo = new MetadataVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_MetadataVolumeInfo);
			arrayList4 = this.updateInfoObject(this.m_MirrorProxyVolumeRef);
			this.m_MirrorProxyVolumeInfo = new MirrorProxyVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_MirrorProxyVolumeInfo);
			arrayList4 = this.updateInfoObject(this.m_RemoteVolumeRef);
			this.m_RemoteVolumeInfo = new RemoteVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_RemoteVolumeInfo);
			// The metadata array was just replaced, so any earlier sorted state no longer applies.
			this.m_MetadataVolumesSorted = false;
			arrayList4 = this.updateInfoObject(this.m_VolumeCopyRef);
			this.m_VolumeCopyInfo = new VolumeCopyInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_VolumeCopyInfo);
			arrayList4 = this.updateInfoObject(this.m_PITGroupRefs);
			this.m_PITGroupInfos = new PITGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PITGroupInfos);
			// Same split pattern as drives and volume groups: m_PITGroupInfos keeps all groups,
			// consistency-group entries go to m_CGMemberVolumes and the rest to
			// m_OnlyPitGroupInfos.
			Iterator enumerator2 = arrayList4.iterator();
			while (enumerator2.hasNext())
			{
				PITGroupInfo pITGroupInfo = (PITGroupInfo)enumerator2.next();
				if (pITGroupInfo.getConsistencyGroup())
				{
					enumerator2.remove();
					arrayList3.add(pITGroupInfo);
				}
			}
			this.m_OnlyPitGroupInfos = new PITGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_OnlyPitGroupInfos);
			this.m_CGMemberVolumes = new PITGroupInfo[arrayList3.size()];
			arrayList3.toArray(this.m_CGMemberVolumes);
			arrayList4 = this.updateInfoObject(this.m_PITRefs);
			this.m_PITInfos = new PITInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PITInfos);
			arrayList4 = this.updateInfoObject(this.m_PITViewRefs);
			this.m_PITViewInfos = new PITViewInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PITViewInfos);
			arrayList4 = this.updateInfoObject(this.m_PITConsistencyGroupRefs);
			this.m_PITConsistencyGroupInfos = new PITConsistencyGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PITConsistencyGroupInfos);
			arrayList4 = this.updateInfoObject(this.m_PITConsistencyGroupViewRefs);
			this.m_PITConsistencyGroupViewInfos = new PITConsistencyGroupViewInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_PITConsistencyGroupViewInfos);
			arrayList4 = this.updateInfoObject(this.m_ConcatVolumeRefs);
			this.m_ConcatVolumeInfos = new ConcatVolumeInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ConcatVolumeInfos);
			arrayList4 = this.updateInfoObject(this.m_AsyncMirrorGroupRefs);
			this.m_AsyncMirrorGroupInfos = new AsyncMirrorGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AsyncMirrorGroupInfos);
			arrayList4 = this.updateInfoObject(this.m_AsyncMirrorGroupMemberRefs);
			this.m_AsyncMirrorGroupMemberInfos = new AsyncMirrorGroupMemberInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AsyncMirrorGroupMemberInfos);
			arrayList4 = this.updateInfoObject(this.m_AsyncMirrorGroupIncompleteMemberRefs);
			this.m_AsyncMirrorGroupIncompleteMemberInfos = new AsyncMirrorGroupIncompleteMemberInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_AsyncMirrorGroupIncompleteMemberInfos);
			arrayList4 = this.updateInfoObject(this.m_MirrorConsistencyGroupRef);
			this.m_MirrorConsistencyGroupInfo = new MirrorConsistencyGroupInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_MirrorConsistencyGroupInfo);
			arrayList4 = this.updateInfoObject(this.m_IscsiInterfaceRefs);
			this.m_IscsiInterfaceInfos = new IscsiInterfaceInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_IscsiInterfaceInfos);
			arrayList4 = this.updateInfoObject(this.m_IbInterfaceRefs);
			this.m_IbInterfaceInfos = new IbInterfaceInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_IbInterfaceInfos);
			arrayList4 = this.updateInfoObject(this.m_CacheBackupDeviceRefs);
			this.m_CacheBackupDeviceInfos = new CacheBackupDeviceInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_CacheBackupDeviceInfos);
			// These reference arrays may be null. updateInfoObject would fail on a null array when
			// it reads its Length, so a null array is skipped and the matching info array keeps
			// whatever value it already had.
			if (this.m_ProcessorMemoryDimmRefs != null)
			{
				arrayList4 = this.updateInfoObject(this.m_ProcessorMemoryDimmRefs);
				this.m_ProcessorMemoryDimmInfos = new ProcessorMemoryDimmInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_ProcessorMemoryDimmInfos);
			}
			if (this.m_CacheMemoryDimmRefs != null)
			{
				arrayList4 = this.updateInfoObject(this.m_CacheMemoryDimmRefs);
				this.m_CacheMemoryDimmInfos = new CacheMemoryDimmInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_CacheMemoryDimmInfos);
			}
			if (this.m_DrawerRefs != null)
			{
				arrayList4 = this.updateInfoObject(this.m_DrawerRefs);
				this.m_DrawerInfos = new DrawerInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_DrawerInfos);
			}
			arrayList4 = this.updateInfoObject(this.m_ThermalSensorRef);
			this.m_ThermalSensorInfos = new ThermalSensorInfo[arrayList4.size()];
			arrayList4.copyInto(this.m_ThermalSensorInfos);
			if (this.m_ScheduleInstanceRefs != null)
			{
				arrayList4 = this.updateInfoObject(this.m_ScheduleInstanceRefs);
				this.m_ScheduleInstanceInfos = new ScheduleInstanceInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_ScheduleInstanceInfos);
			}
			if (this.m_FlashCacheMapRefs != null)
			{
				arrayList4 = this.updateInfoObject(this.m_FlashCacheMapRefs);
				this.m_FlashCacheMapInfos = new FlashCacheMapInfo[arrayList4.size()];
				arrayList4.copyInto(this.m_FlashCacheMapInfos);
			}
		}

		private void populateDevicesArray(XDRType[] @object, ManagementObjectVersion[] devices, ManagementObjectReference[] refs)
		{
			Type class_ = devices.GetType().GetElementType();
			Type class2 = @object.GetType().GetElementType();
			try
			{
				ConstructorInfo constr = class_.GetConstructor(new Type[] { class2 });
				Trace.println(0, Level.INFO, new StringBuilder().Append("Load Object: ").Append(constr.DeclaringType.FullName).ToString());
				for (int i = 0; i < @object.Length; i++)
				{
					devices[i] = (ManagementObjectVersion)constr.Invoke(new object[] { @object[i] });
					this.m_ObjectGraph.updateManagementObject(devices[i]);
					refs[i] = devices[i].getReference();
				}
			}
			catch (Exception value)
			{
				Trace.printStackTrace(0, Level.WARNING, value);
			}
		}

		/// <summary>
		/// Replaces a null devices array with an empty array of the given element type rather than
		/// of object. That lets callers cast the result, for example to Volume[], without a cast
		/// failure.
		/// </summary>
		private object[] getDevicesNotNull(Type class_, object[] devices)
		{
			if (devices == null)
			{
				var array = Array.CreateInstance(class_, 0);

				return (object[])array;
			}
			return devices;
		}

		/// <summary>
		/// Generic form of the same null-to-empty rule, where the element type comes from T.
		/// </summary>
		private T[] getDevicesNotNull<T>(T[] devices)
		{
			return devices ?? new T[0];
		}

		/// <summary>
		/// Creates the wrapper array at runtime with element type class_ and length equal to the
		/// raw data, so class_ must derive from ManagementObjectVersion for the cast to succeed.
		/// The array itself is not kept; the wrappers stay reachable only through m_ObjectGraph and
		/// refs.
		/// </summary>
		private void populateDevicesArray(XDRType[] @object, Type class_, ManagementObjectReference[] refs)
		{
			var array = Array.CreateInstance(class_, @object.Length);

			populateDevicesArray(@object, (ManagementObjectVersion[]) array, refs);
		}

		/// <summary>
		/// Each volume gets a VolumeInfo that receives the whole DVE volume array to set its DVE
		/// status, is registered in the graph and has its reference stored. When the bundle has no
		/// volumes, m_VolumeRef becomes empty rather than null.
		/// </summary>
		private void buildVolumeObjectGraph(ObjectBundle bundle)
		{
			DVEVolume[] dveVol = bundle.getDveVol();
			Volume[] devices = (Volume[])this.getDevicesNotNull(typeof(Volume), bundle.getVolume());
			this.m_VolumeRef = new ManagementObjectReference[devices.Length];
			for (int i = 0; i < devices.Length; i++)
			{
				VolumeInfo volumeInfo = new VolumeInfo(devices[i]);
				volumeInfo.setDVEStatus(dveVol);
				this.m_ObjectGraph.updateManagementObject(volumeInfo);
				this.m_VolumeRef[i] = volumeInfo.getReference();
			}
		}

		/// <summary>
		/// Same pattern for thin volumes, which come from the high-level volume bundle, so
		/// getHighLevelVolBundle must return a non-null bundle.
		/// </summary>
		private void buildThinVolumeObjectGraph(ObjectBundle bundle)
		{
			ThinVolume[] devices = (ThinVolume[])this.getDevicesNotNull(typeof(ThinVolume), bundle.getHighLevelVolBundle().getThinVolume());
			this.m_ThinVolumeRef = new ManagementObjectReference[devices.Length];
			for (int i = 0; i < devices.Length; i++)
			{
				ThinVolumeInfo thinVolumeInfo = new ThinVolumeInfo(devices[i]);
				this.m_ObjectGraph.updateManagementObject(thinVolumeInfo);
				this.m_ThinVolumeRef[i] = thinVolumeInfo.getReference();
			}
		}

		/// <summary>
		/// Resolves references in input order and returns only the objects worth keeping. The
		/// method skips null references (traced), references the graph cannot resolve (warned),
		/// SFPs with status 3, and located components without a tray. The reference array itself
		/// must be non-null. The result is never null, but it can be empty.
		/// </summary>
		private Vector updateInfoObject(ManagementObjectReference[] reference)
		{
			Vector vector = new Vector();
			for (int i = 0; i < reference.Length; i++)
			{
				if (!reference[i].isNull())
				{
					ManagementObjectVersion managementObjectVersion = this.m_ObjectGraph.resolveReference(reference[i]);
					if (managementObjectVersion != null)
					{
						// An SFP with status 3 falls through to the end of the loop without being
						// resolved further or added.
						if (!(managementObjectVersion is SfpInfo) || ((SfpInfo)managementObjectVersion).getStatus().getValue() != 3)
						{
							managementObjectVersion.swizzleReferences(this.m_ObjectGraph);
							if (managementObjectVersion is ComponentWithLocation)
							{
								ComponentWithLocation componentWithLocation = (ComponentWithLocation)managementObjectVersion;
								// Exceptions from getName or getPositionName are caught, so trace
								// logging cannot stop the resolve loop.
								if (Trace.isTracing(0, Level.INFO))
								{
									try
									{
										Trace.println(0, Level.INFO, "updateInfoObject: {0}, {1}", new object[]
										{
											componentWithLocation.getName(), 
											componentWithLocation.getPositionName()
										});
									}
									catch (Exception value)
									{
										Trace.printStackTrace(0, value);
									}
								}
								// A component that has no tray is left out of the result. A drive
								// with status 6 in that state is kept aside in m_VirtualDriveList,
								// which swizzleReferences later turns into m_VirtualDriveInfo.
								if (componentWithLocation.getLocationInfo().getTrayInfo() == null)
								{
									if (managementObjectVersion is DriveInfo && ((DriveInfo)managementObjectVersion).getStatus().getValue() == 6)
									{
										this.m_VirtualDriveList.add(managementObjectVersion);
									}
									continue;
								}
							}
							if (managementObjectVersion is VolumeInfo)
							{
								VolumeInfo volumeInfo = (VolumeInfo)managementObjectVersion;
								// Volumes are indexed both by their reference and by their
								// user-assigned label, so they can be looked up either way after
								// this pass.
								this.m_VolumeReferenceHashMap.put((object)reference[i], (object) managementObjectVersion);
								this.m_VolumeNameHashMap.put(volumeInfo.getUserAssignedLabel(), volumeInfo);
							}
							vector.addElement(managementObjectVersion);
							continue;
						}
					}
					else
					{
						Trace.getComponent(79).println(Level.WARNING, "**** StorageArrayInfo: Object graph contains bad management ref {0}", new object[]
						{
							Trace.bytesToString(reference[i].getRawRef())
						});
					}
				}
				else
				{
					Trace.println(79, "**** StorageArrayInfo: Object graph contains a null reference ");
				}
			}
			return vector;
		}

		/// <summary>
		/// Linear search of getHostValuesIndexes for the first entry whose index equals osIndex.
		/// For entries with indexes 0, 2 and 5, osIndex 2 returns the second entry, while 3 or -1
		/// returns null (-1 returns before the search).
		/// </summary>
		public virtual HostValuesIndex getHostValuesByIndex(int osIndex)
		{
			if (osIndex == -1)
			{
				return null;
			}
			HostValuesIndex[] hostValuesIndexes = this.getHostValuesIndexes();
			for (int i = 0; i < hostValuesIndexes.Length; i++)
			{
				if (hostValuesIndexes[i].getIndex() == osIndex)
				{
					return hostValuesIndexes[i];
				}
			}
			return null;
		}
	}
}
