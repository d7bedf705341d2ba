/*
 * Answers component and drive queries about a storage array from arrays this class already holds.
 * Per-tray filters keep the elements of one component array whose tray reference equals that of
 * the given tray, and they return a new array sized to the number of matches. Drive lookups search
 * the drive arrays by world-wide name, tray id, slot or position. Channel and interface lookups
 * walk port and controller data. Nothing here fills the arrays: every loop reads a field's Length,
 * so each field must be set before its methods are called. Plain getters hand back the stored
 * array itself, not a copy.
 */
using comnetappappsscom = com.galdalor.apps.scom;

using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;

namespace com.galdalor.apps.scom{
    public partial class StorageArrayInfo : devmgr.versioned.symbol.StorageArray {

        [LineNumberTable(new byte[] { 167, 237, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.ThermalSensorInfo[] getThermalSensorInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Matching sensors are collected in order of the field array, so the result keeps that
            // order.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_ThermalSensorInfos.Length; i++) {
                // Trays are matched by comparing their reference objects with Equals, not by tray
                // id. The chain throws if a sensor has no location or tray info, or if trayInfo is
                // null.
                if (m_ThermalSensorInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_ThermalSensorInfos[i]);
            }
            // The result is sized to the match count, so a tray with no sensors gives an empty
            // array, never null.
            comnetappappsscom.ThermalSensorInfo[] thermalSensorInfoArray = new comnetappappsscom.ThermalSensorInfo[vector.size()];
            vector.copyInto(thermalSensorInfoArray);
            // The vector is cleared only after copyInto has filled the returned array, so the
            // result keeps its elements.
            vector.removeAllElements();
            return thermalSensorInfoArray;
        }

        [LineNumberTable(new byte[] { 168, 12, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.EsmInfo[] getEsmInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Same reference-matching filter as the thermal sensor method, applied to m_EsmInfos.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_EsmInfos.Length; i++) {
                if (m_EsmInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_EsmInfos[i]);
            }
            // A tray with no matching ESMs gets a zero-length array.
            comnetappappsscom.EsmInfo[] esmInfoArray = new comnetappappsscom.EsmInfo[vector.size()];
            vector.copyInto(esmInfoArray);
            vector.removeAllElements();
            return esmInfoArray;
        }

        [LineNumberTable(new byte[] { 168, 110, 96, 140, 96, 102, 98, 128, 143, 111, 178, 147, 153, 239, 54, 230, 79, 104, 136, 104, 136 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.SasExpanderInfo[] getSasExpandersForEsm(devmgr.versioned.symbol.ComponentRef esm) {
            // The given ref's token is wrapped so it can be compared with each expander parent's
            // token through ManagementObjectReference.Equals.
            ManagementObjectReference managementObjectReference = new ManagementObjectReference(esm.getRefToken());
            java.util.ArrayList arrayList = new java.util.ArrayList();
            comnetappappsscom.SasExpanderInfo[] sasExpanderInfoArray = (comnetappappsscom.SasExpanderInfo[])null;
            for (int i = 0; i < m_SasExpanders.Length; i++) {
                devmgr.versioned.symbol.SasExpanderParent parent = m_SasExpanders[i].getParent();
                // Only expanders whose parent type value is 3 are considered, and only for those
                // is getParentEsm read. Parents of any other type are skipped.
                if (parent.getExpanderParentType().getValue() == 3) {
                    ManagementObjectReference managementObjectReference2 = new ManagementObjectReference(parent.getParentEsm().getRefToken());
                    // A parent ESM token that wraps to a null reference never matches, even if the
                    // given ESM ref also wraps to null.
                    if (!managementObjectReference2.isNull() && managementObjectReference2.Equals(managementObjectReference))
                        arrayList.add(m_SasExpanders[i]);
                }
            }
            // Unlike the per-tray filters, this method returns null rather than an empty array
            // when no expander matches. Callers must check for null before reading Length.
            int size = arrayList.size();
            if (size > 0) {
                sasExpanderInfoArray = new comnetappappsscom.SasExpanderInfo[size];
                // toArray fills the presized array in list order, so expanders appear in the same
                // order as in m_SasExpanders.
                arrayList.toArray(sasExpanderInfoArray);
            }
            return sasExpanderInfoArray;
        }

        [LineNumberTable(new byte[] { 168, 190, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.UpsInfo[] getUpsInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Same reference-matching filter, applied to m_UpsInfos. An empty array means the tray
            // has no UPS entries.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_UpsInfos.Length; i++) {
                if (m_UpsInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_UpsInfos[i]);
            }
            comnetappappsscom.UpsInfo[] upsInfoArray = new comnetappappsscom.UpsInfo[vector.size()];
            vector.copyInto(upsInfoArray);
            vector.removeAllElements();
            return upsInfoArray;
        }

        [LineNumberTable(new byte[] { 168, 221, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.MinihubInfo[] getAllMinihubInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Filters the full minihub list. The host-side and drive-side variants below run the
            // same test against their own arrays.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_AllMinihubInfos.Length; i++) {
                if (m_AllMinihubInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_AllMinihubInfos[i]);
            }
            comnetappappsscom.MinihubInfo[] minihubInfoArray = new comnetappappsscom.MinihubInfo[vector.size()];
            vector.copyInto(minihubInfoArray);
            vector.removeAllElements();
            return minihubInfoArray;
        }

        [LineNumberTable(new byte[] { 168, 252, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.MinihubInfo[] getHostSideMinihubInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Reads m_HostSideMinihubInfos, so only minihubs already sorted into that array can be
            // returned.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_HostSideMinihubInfos.Length; i++) {
                if (m_HostSideMinihubInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_HostSideMinihubInfos[i]);
            }
            comnetappappsscom.MinihubInfo[] minihubInfoArray = new comnetappappsscom.MinihubInfo[vector.size()];
            vector.copyInto(minihubInfoArray);
            vector.removeAllElements();
            return minihubInfoArray;
        }

        [LineNumberTable(new byte[] { 169, 27, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.MinihubInfo[] getDriveSideMinihubInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Reads m_DriveSideMinihubInfos and otherwise works exactly like the host-side filter.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_DriveSideMinihubInfos.Length; i++) {
                if (m_DriveSideMinihubInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_DriveSideMinihubInfos[i]);
            }
            comnetappappsscom.MinihubInfo[] minihubInfoArray = new comnetappappsscom.MinihubInfo[vector.size()];
            vector.copyInto(minihubInfoArray);
            vector.removeAllElements();
            return minihubInfoArray;
        }

        [LineNumberTable(new byte[] { 169, 58, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.GbicInfo[] getGbicInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Same reference-matching filter, applied to m_GbicInfos.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_GbicInfos.Length; i++) {
                if (m_GbicInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_GbicInfos[i]);
            }
            comnetappappsscom.GbicInfo[] gbicInfoArray = new comnetappappsscom.GbicInfo[vector.size()];
            vector.copyInto(gbicInfoArray);
            vector.removeAllElements();
            return gbicInfoArray;
        }

        [LineNumberTable(new byte[] { 169, 89, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.SfpInfo[] getSfpInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            // Same reference-matching filter, applied to m_SfpInfos.
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_SfpInfos.Length; i++) {
                if (m_SfpInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_SfpInfos[i]);
            }
            comnetappappsscom.SfpInfo[] sfpInfoArray = new comnetappappsscom.SfpInfo[vector.size()];
            vector.copyInto(sfpInfoArray);
            vector.removeAllElements();
            return sfpInfoArray;
        }

        [LineNumberTable(new byte[] { 169, 120, 166, 143, 191, 3, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.InterconnectCRUInfo[] getInterconnectCRUInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_InterconnectCRUInfos.Length; i++) {
                // Interconnect CRUs expose their tray directly through getTray, not through
                // location info as the other filters do.
                if (m_InterconnectCRUInfos[i].getTray().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_InterconnectCRUInfos[i]);
            }
            comnetappappsscom.InterconnectCRUInfo[] interconnectCruInfoArray = new comnetappappsscom.InterconnectCRUInfo[vector.size()];
            vector.copyInto(interconnectCruInfoArray);
            vector.removeAllElements();
            return interconnectCruInfoArray;
        }

        [LineNumberTable(new byte[] { 169, 151, 166, 143, 191, 8, 238, 59, 230, 73, 108, 103, 134 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.SupportCRUInfo[] getSupportCRUInfosForTray(comnetappappsscom.TrayInfo trayInfo) {
            java.util.Vector vector = new java.util.Vector();
            for (int i = 0; i < m_SupportCRUInfos.Length; i++) {
                // Same reference-matching filter through location info, applied to
                // m_SupportCRUInfos.
                if (m_SupportCRUInfos[i].getLocationInfo().getTrayInfo().getReference().Equals(trayInfo.getReference()))
                    vector.addElement(m_SupportCRUInfos[i]);
            }
            comnetappappsscom.SupportCRUInfo[] supportCruInfoArray = new comnetappappsscom.SupportCRUInfo[vector.size()];
            vector.copyInto(supportCruInfoArray);
            vector.removeAllElements();
            return supportCruInfoArray;
        }

        public virtual comnetappappsscom.FanInfo[] getFanInfos() {
            // Returns the stored array itself, so changing an element changes the array's state
            // for every later caller.
            return m_FanInfos;
        }

        public virtual comnetappappsscom.BatteryInfo[] getBatteryInfos() {
            return m_BatteryInfos;
        }

        public virtual comnetappappsscom.PowerSupplyInfo[] getPowerSupplyInfos() {
            return m_PowerSupplyInfos;
        }

        public virtual comnetappappsscom.ThermalSensorInfo[] getThermalSensorInfos() {
            return m_ThermalSensorInfos;
        }

        public virtual comnetappappsscom.UpsInfo[] getUpsInfos() {
            return m_UpsInfos;
        }

        public virtual comnetappappsscom.GbicInfo[] getGbicInfos() {
            return m_GbicInfos;
        }

        public virtual comnetappappsscom.SfpInfo[] getSfpInfos() {
            return m_SfpInfos;
        }

        public virtual comnetappappsscom.InterconnectCRUInfo[] getInterconnectCRUInfos() {
            return m_InterconnectCRUInfos;
        }

        public virtual comnetappappsscom.MinihubInfo[] getAllMinihubInfos() {
            return m_AllMinihubInfos;
        }

        public virtual comnetappappsscom.MinihubInfo[] getDriveSideMinihubInfos() {
            return m_DriveSideMinihubInfos;
        }

        public virtual comnetappappsscom.MinihubInfo[] getHostSideMinihubInfos() {
            return m_HostSideMinihubInfos;
        }

        public virtual void setControllerConnection(comnetappappsscom.ControllerInfo controllerInfo) {
            // Stores the controller whose object graph is used. It is handed back unchanged by
            // getControllerConnection and is null until this is called.
            m_ObjectGraphFromController = controllerInfo;
        }

        public virtual comnetappappsscom.ControllerInfo getControllerConnection() {
            return m_ObjectGraphFromController;
        }

        public virtual comnetappappsscom.DriveInfo[] getRemovedDriveInfos() {
            // Returns the whole removed-drive array. getRemovedDriveInfosAtTraySlot and
            // getRemovedDriveInfosAtPosition filter this same array.
            return m_RemovedDriveInfo;
        }

        public virtual comnetappappsscom.DriveInfo[] getVirtualDriveInfos() {
            return m_VirtualDriveInfo;
        }

        [LineNumberTable(new byte[] { 170, 240, 171, 138, 115, 172, 235, 58, 230, 74 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.ArrayList getDriveTypesForTray(devmgr.versioned.symbol.PhysicalDriveType[] phyDriveTypes) {
            // The TreeMap keys on each drive type's integer value, so duplicates collapse and the
            // values come out in ascending key order.
            java.util.TreeMap treeMap = new java.util.TreeMap();
            for (int index = 0; index < phyDriveTypes.Length; ++index) {
                java.lang.Integer integer1 = new java.lang.Integer(phyDriveTypes[index].getValue());
                // Only the first type seen for a value is kept. For values 5, 2, 5, the map holds
                // 2 and the first 5, and the list is [type 2, type 5].
                if (!treeMap.containsKey(integer1))
                    treeMap.put(integer1, phyDriveTypes[index]);
            }
            // The tray is never consulted: the result depends only on the passed array, and a null
            // array throws.
            return new java.util.ArrayList(treeMap.values());
        }

        [LineNumberTable(new byte[] { 171, 37, 143, 157, 233, 60, 230, 72, 143, 157, 233, 60, 230, 71 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo getDriveInfoFor(string driveWWN) {
            // Physical and other drives in m_AllDriveInfo are searched before virtual drives, so a
            // WWN present in both returns the m_AllDriveInfo entry.
            for (int i = 0; i < m_AllDriveInfo.Length; i++) {
                // Each drive's WWN bytes are turned into a hex string without spaces and compared
                // with string Equals, so driveWWN must use the same case and have no separators.
                if (devmgr.versioned.symbol.Convert.toHexNoSpaces(m_AllDriveInfo[i].getWorldWideName()).Equals(driveWWN))
                    return m_AllDriveInfo[i];
            }
            for (int i = 0; i < m_VirtualDriveInfo.Length; i++) {
                if (devmgr.versioned.symbol.Convert.toHexNoSpaces(m_VirtualDriveInfo[i].getWorldWideName()).Equals(driveWWN))
                    return m_VirtualDriveInfo[i];
            }
            // Null means no drive in either array has that WWN.
            return (comnetappappsscom.DriveInfo)null;
        }

        [LineNumberTable(new byte[] { 171, 66, 96, 96, 128, 143, 105, 103, 140, 103, 140, 226, 55, 230, 77 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo getDriveInfoAtTraySlot(int tray, int slot) {
            // Searches m_DriveInfo only. Removed and virtual drives are kept in separate arrays
            // and are not found here.
            for (int i = 0; i < m_DriveInfo.Length; i++) {
                comnetappappsscom.DriveInfo driveInfo = m_DriveInfo[i];
                comnetappappsscom.LocationInfo locationInfo = driveInfo.getLocationInfo();
                // The slot is compared before the tray id, and the first drive matching both is
                // returned. Null means the slot is empty or the tray id is unknown.
                if (locationInfo.getSlot() == slot && locationInfo.getTrayInfo().getTrayId() == tray)
                    return driveInfo;
            }
            return (comnetappappsscom.DriveInfo)null;
        }

        [LineNumberTable(new byte[] { 171, 100, 96, 96, 96, 166, 143, 105, 103, 140, 104, 141, 232, 55, 230, 77, 109, 105 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo[] getRemovedDriveInfosAtTraySlot(int tray, int slot) {
            // More than one removed drive can record the same tray and slot, so every match is
            // collected rather than only the first.
            java.util.ArrayList arrayList = new java.util.ArrayList();
            for (int i = 0; i < m_RemovedDriveInfo.Length; i++) {
                comnetappappsscom.DriveInfo driveInfo = m_RemovedDriveInfo[i];
                comnetappappsscom.LocationInfo locationInfo = driveInfo.getLocationInfo();
                if (locationInfo.getSlot() == slot && locationInfo.getTrayInfo().getTrayId() == tray)
                    arrayList.add(driveInfo);
            }
            // No match yields a zero-length array.
            comnetappappsscom.DriveInfo[] driveInfoArray = new comnetappappsscom.DriveInfo[arrayList.size()];
            arrayList.toArray(driveInfoArray);
            return driveInfoArray;
        }

        [LineNumberTable(new byte[] { 171, 139, 96, 102, 103, 96, 98, 128, 142, 105, 143, 142, 105, 105, 207, 162, 145, 139, 191, 16, 135, 141, 238, 69, 233, 48, 232, 85, 108, 104 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo[] getRemovedDriveInfosAtPosition(string[] driveSpec) {
            java.util.ArrayList arrayList = new java.util.ArrayList();
            // Returned as is when driveSpec is null or does not have two or three elements, so bad
            // input gives an empty result rather than an exception.
            comnetappappsscom.DriveInfo[] driveInfoArray = new comnetappappsscom.DriveInfo[0];
            // A drawer of -1 means the spec named no drawer, and drives in any drawer then match.
            int num1 = -1;
            int num2;
            int num3;
            if (driveSpec != null && driveSpec.Length == 2) {
                // A two-part spec is tray then position, for example {"1","4"} for tray 1,
                // position 4. parseInt throws on text that is not a number.
                num2 = java.@lang.Integer.parseInt(driveSpec[0]);
                num3 = java.@lang.Integer.parseInt(driveSpec[1]);
            }
            else if (driveSpec != null && driveSpec.Length == 3) {
                // A three-part spec is tray, drawer, position, for example {"1","2","4"} for tray
                // 1, drawer 2, position 4.
                num2 = java.@lang.Integer.parseInt(driveSpec[0]);
                num1 = java.@lang.Integer.parseInt(driveSpec[1]);
                num3 = java.@lang.Integer.parseInt(driveSpec[2]);
            }
            else
                return driveInfoArray;
            for (int i = 0; i < m_RemovedDriveInfo.Length; i++) {
                comnetappappsscom.DriveInfo removedDriveInfo = m_RemovedDriveInfo[i];
                // The position is matched through getPositionNameAsInteger against a boxed
                // Integer. The drawer test passes either when no drawer was given or when
                // getDrawerLocation equals it.
                if (removedDriveInfo.getLocationInfo().getTrayInfo().getTrayId() == num2 && removedDriveInfo.getPositionNameAsInteger().Equals(java.@lang.Integer.valueOf(num3)) && (num1 != -1 && removedDriveInfo.getDrawerLocation() == num1 || num1 == -1))
                    arrayList.add(removedDriveInfo);
            }
            driveInfoArray = new comnetappappsscom.DriveInfo[arrayList.size()];
            arrayList.toArray(driveInfoArray);
            return driveInfoArray;
        }

        [LineNumberTable(new byte[] { 171, 202, 143, 152, 157, 233, 58, 230, 74 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo getDriveInfoAtTrayNumberAndSlotName(int tray, string slot) {
            for (int i = 0; i < m_DriveInfo.Length; i++) {
                // The slot name is matched as an exact, case-sensitive string before the tray id
                // is checked.
                if (m_DriveInfo[i].getDriveSlotName().Equals(slot) && m_DriveInfo[i].getLocationInfo().getTrayInfo().getTrayId() == tray)
                    return m_DriveInfo[i];
            }
            return (comnetappappsscom.DriveInfo)null;
        }

        [LineNumberTable(new byte[] { 171, 228, 143, 152, 157, 233, 58, 230, 74 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo getAllDriveInfoAtTrayNumberAndSlotName(int tray, string slot) {
            // Same test as getDriveInfoAtTrayNumberAndSlotName but over m_AllDriveInfo, so drives
            // absent from m_DriveInfo can still be found.
            for (int i = 0; i < m_AllDriveInfo.Length; i++) {
                if (m_AllDriveInfo[i].getDriveSlotName().Equals(slot) && m_AllDriveInfo[i].getLocationInfo().getTrayInfo().getTrayId() == tray)
                    return m_AllDriveInfo[i];
            }
            return (comnetappappsscom.DriveInfo)null;
        }

        [LineNumberTable(3238)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual comnetappappsscom.DriveInfo[] getVirtualDriveInfosInVolGroup(devmgr.versioned.symbol.VolumeGroupRef volumeGroupRef) {
            // Passes the virtual drive array as the candidate set, so only virtual drives
            // belonging to the volume group can be returned.
            return getRequestedDriveInfosInVolGroup(volumeGroupRef, m_VirtualDriveInfo);
        }

        [LineNumberTable(new byte[] { 172, 67, 96, 231, 74, 138, 105, 138, 191, 6, 147, 228, 69, 147, 228, 69, 147, 228, 43, 230, 61, 233, 98 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual devmgr.versioned.symbol.IOInterfaceTypeData getDriveInterfaceForChannel(int channel) {
            // Every controller's drive interfaces are scanned, and the first interface on the
            // channel wins. Matches on later controllers are never reached.
            comnetappappsscom.ControllerInfo[] controllerInfos = getControllerInfos();
            for (int i = 0; i < controllerInfos.Length; i++) {
                devmgr.versioned.symbol.IOInterfaceTypeData[] driveInterfaces = controllerInfos[i].getDriveInterfaces();
                for (int j = 0; j < driveInterfaces.Length; j++) {
                    // The interface type value picks which block holds the channel number: fibre
                    // for 2, SATA for 3, SAS for 4.
                    switch (driveInterfaces[j].getInterfaceType().getValue()) {
                        case 2:
                            // The fibre block is read only after the type check, because the other
                            // blocks need not be present for this interface.
                            if (driveInterfaces[j].getFibre().getChannel() == channel)
                                return driveInterfaces[j];
                            continue;
                        case 3:
                            if (driveInterfaces[j].getSata().getChannel() == channel)
                                return driveInterfaces[j];
                            continue;
                        case 4:
                            if (driveInterfaces[j].getSas().getChannel() == channel)
                                return driveInterfaces[j];
                            continue;
                        // Interfaces with any other type value are skipped, since the code reads
                        // no channel number for them.
                        default:
                            continue;
                    }
                }
            }
            // Null means no controller reports a drive interface of a handled type on that
            // channel.
            return (devmgr.versioned.symbol.IOInterfaceTypeData)null;
        }

        [LineNumberTable(new byte[] { 172, 163, 103, 166, 138, 191, 2, 234, 59, 230, 73, 108, 138, 15, 230, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ChannelPortInfo[] getChannelPortInfosForDriveChannel(int channel) {
            ChannelPortInfo[] channelPortInfos = getChannelPortInfos();
            java.util.ArrayList arrayList = new java.util.ArrayList();
            for (int i = 0; i < channelPortInfos.Length; i++) {
                // Ports are kept only when both the channel number and the channel type value 1
                // match, so a host port with the same number is left out.
                if (channelPortInfos[i].getChannel() == channel && channelPortInfos[i].getChannelType().getValue() == 1)
                    arrayList.add(channelPortInfos[i]);
            }
            ChannelPortInfo[] channelPortInfoArray = new ChannelPortInfo[arrayList.size()];
            // The list is copied into a typed array one element at a time, with a cast on each
            // element.
            for (int i = 0; i < channelPortInfoArray.Length; i++)
                channelPortInfoArray[i] = (ChannelPortInfo)arrayList.get(i);
            return channelPortInfoArray;
        }

        [LineNumberTable(new byte[] { 172, 198, 103, 166, 138, 191, 1, 234, 59, 230, 73, 108, 138, 15, 230, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ChannelPortInfo[] getChannelPortInfosForHostChannel(int channel) {
            ChannelPortInfo[] channelPortInfos = getChannelPortInfos();
            java.util.ArrayList arrayList = new java.util.ArrayList();
            for (int i = 0; i < channelPortInfos.Length; i++) {
                // Mirrors the drive-channel filter but keeps channel type value 0.
                if (channelPortInfos[i].getChannel() == channel && channelPortInfos[i].getChannelType().getValue() == 0)
                    arrayList.add(channelPortInfos[i]);
            }
            ChannelPortInfo[] channelPortInfoArray = new ChannelPortInfo[arrayList.size()];
            for (int i = 0; i < channelPortInfoArray.Length; i++)
                channelPortInfoArray[i] = (ChannelPortInfo)arrayList.get(i);
            return channelPortInfoArray;
        }

        [LineNumberTable(new byte[] { 172, 231, 103, 96, 166, 138, 110, 159, 13, 234, 59, 230, 73, 109, 139, 16, 230, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual ChannelPortInfo[] getChannelPortInfosForESM(comnetappappsscom.EsmInfo esmInfo) {
            ChannelPortInfo[] channelPortInfos = getChannelPortInfos();
            java.util.ArrayList arrayList = new java.util.ArrayList();
            for (int i = 0; i < channelPortInfos.Length; i++) {
                // Ports whose parent has no ESM ref, or whose ref has no token, are skipped before
                // any comparison.
                devmgr.versioned.symbol.ComponentRef esmRef = channelPortInfos[i].getPortParent().getEsmRef();
                // Arrays.equals compares the token contents, so two ref objects with the same
                // token bytes match. The given esmInfo must itself have an ESM ref with a token.
                if (esmRef != null && esmRef.getRefToken() != null && java.util.Arrays.equals(esmRef.getRefToken(), esmInfo.getEsmRef().getRefToken()))
                    arrayList.add(channelPortInfos[i]);
            }
            ChannelPortInfo[] channelPortInfoArray = new ChannelPortInfo[arrayList.size()];
            for (int i = 0; i < channelPortInfoArray.Length; i++)
                channelPortInfoArray[i] = (ChannelPortInfo)arrayList.get(i);
            return channelPortInfoArray;
        }

        [LineNumberTable(new byte[] { 173, 9, 102, 143, 150, 112, 145, 237, 59, 6, 230, 75 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual devmgr.versioned.symbol.EthernetInterface[] getEthernetInterfaces() {
            java.util.ArrayList arrayList = new java.util.ArrayList();
            // Every controller contributes, in controller order and then in interface order.
            for (int i = 0; i < m_ControllerInfo.Length; i++) {
                for (int j = 0; j < m_ControllerInfo[i].getNetInterfaces().Length; j++) {
                    devmgr.versioned.symbol.NetInterfaceTypeData netInterface = m_ControllerInfo[i].getNetInterfaces()[j];
                    // Null entries and entries without ethernet data are skipped, so the result
                    // can be shorter than the total interface count.
                    if (netInterface != null && netInterface.getEthernet() != null)
                        arrayList.add(netInterface.getEthernet());
                }
            }
            // The typed array is presized to the list size, so toArray fills and returns it.
            return (devmgr.versioned.symbol.EthernetInterface[])arrayList.toArray(new devmgr.versioned.symbol.EthernetInterface[arrayList.size()]);
        }

        [LineNumberTable(new byte[] { 173, 38, 102, 128, 110, 134, 138, 147, 239, 60, 230, 73, 110, 134, 138, 147, 239, 60, 230, 73, 109, 139, 16, 230, 69 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual devmgr.versioned.symbol.SasInterface[] getSasInterfaces() {
            java.util.ArrayList arrayList = new java.util.ArrayList();
            // Only the first controller is read, so an empty m_ControllerInfo throws here. SAS
            // interfaces reachable only through other controllers are not included.
            devmgr.versioned.symbol.IOInterfaceTypeData[] hostInterfaces = m_ControllerInfo[0].getHostInterfaces();
            if (hostInterfaces != null) {
                for (int index = 0; index < hostInterfaces.Length; ++index) {
                    // Host SAS interfaces come first in the result and drive-side ones follow,
                    // each kept in its controller's order.
                    if (hostInterfaces[index].getInterfaceType().getValue() == 4)
                        arrayList.add(hostInterfaces[index].getSas());
                }
            }
            devmgr.versioned.symbol.IOInterfaceTypeData[] driveInterfaces = m_ControllerInfo[0].getDriveInterfaces();
            // Drive interfaces may be null, and the null check skips that part without error.
            if (driveInterfaces != null) {
                for (int index = 0; index < driveInterfaces.Length; ++index) {
                    if (driveInterfaces[index].getInterfaceType().getValue() == 4)
                        arrayList.add(driveInterfaces[index].getSas());
                }
            }
            // Zero SAS interfaces yields an empty array, not null.
            devmgr.versioned.symbol.SasInterface[] sasInterfaceArray = new devmgr.versioned.symbol.SasInterface[arrayList.size()];
            for (int index = 0; index < sasInterfaceArray.Length; ++index)
                sasInterfaceArray[index] = (devmgr.versioned.symbol.SasInterface)arrayList.get(index);
            return sasInterfaceArray;
        }
    }
}
