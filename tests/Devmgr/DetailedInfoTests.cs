/*
 * Builds one storage array's objects in memory and checks the text that DetailedInfo gives for
 * each entry of a failure list. The array has a tray, a degraded group with volume Data, two
 * drives, a fan, controller A and a SAS expander, and single tests add more parts to it. Objects
 * point at each other only through refs made by Ref, so reusing an id links them. Both the bundle
 * and the failure list are XDR-encoded and decoded before DetailedInfo reads them, so only what
 * crosses the wire can show up in the text. A last test reads host, cluster, initiator and
 * default-group LUN mappings through StorageArrayInfo and checks the name of a host type label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.galdalor.apps.scom;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using Xunit;

namespace Storage.Tests.Devmgr
{
    public class DetailedInfoTests
    {
        /// <summary>
        /// The ref token is four bytes: three zero bytes, then the id. Giving two refs the same id,
        /// as with Ref&lt;TrayRef&gt;(1) for the tray and for every location in it, is how the
        /// tests link objects. The id is a byte, so only 0 to 255 are available, and the tests keep
        /// them apart by range: 1 to 9 for the base array, 20 to 24 for hosts and mappings, 30 to
        /// 34 for extra components.
        /// </summary>
        private static T Ref<T>(byte id) where T : SYMbolRef, new()
        {
            var reference = new T();
            reference.setRefToken(new byte[] { 0, 0, 0, id });
            return reference;
        }

        /// <summary>
        /// The text is stored as UTF-16 big-endian bytes, two per character, so "Array1" becomes 12
        /// bytes.
        /// </summary>
        private static UserAssignedLabel Label(string text) => new UserAssignedLabel(Encoding.BigEndianUnicode.GetBytes(text));

        /// <summary>
        /// The slot number is also used as the location position. The parent object reference
        /// points at the tray itself and its ref type is left unset; the battery test later changes
        /// its parent to a controller.
        /// </summary>
        private static Location In(TrayRef tray, int slot)
        {
            var parent = new ObjectReference();
            parent.setSymbolRef(tray);
            var location = new Location();
            location.setTrayRef(tray);
            location.setSlot(slot);
            location.setLocationPosition(slot);
            location.setLocationParent(parent);
            return location;
        }

        /// <summary>
        /// Every drive made here sits in tray 1 and belongs to group 2. Only the id, status and
        /// slot differ, so the test can tell the failed drive from the optimal one by slot, 5
        /// against 6.
        /// </summary>
        private static Drive Drive(byte id, int status, int slot)
        {
            var drive = new Drive();
            drive.setDriveRef(Ref<DriveRef>(id));
            drive.setStatus(new DriveStatus(status));
            drive.setPhysicalLocation(In(Ref<TrayRef>(1), slot));
            drive.setCurrentVolumeGroupRef(Ref<VolumeGroupRef>(2));
            return drive;
        }

        /// <summary>
        /// The arm is what the failure points at: a plain ref such as a drive's, or a detail object
        /// such as NotOnPreferredPath or FibreTrunkMiswire.
        /// </summary>
        private static FailureTypeEntry Failure(int type, object arm)
        {
            var entry = new FailureTypeEntry();
            entry.setRecFailureType(new RecoveryFailureType(type));
            entry.setArm(arm);
            return entry;
        }

        /// <summary>
        /// Array1: drive tray 85 with a fan, controller A with a SAS expander, and two drives (slot 5
        /// failed) of degraded group Group1, which holds volume Data.
        /// </summary>
        private static ObjectBundle Bundle()
        {
            var bundle = new ObjectBundle();
            bundle.getSa().getSaData().setStorageArrayLabel(Label("Array1"));
            var tray = new Tray();
            tray.setTrayRef(Ref<TrayRef>(1));
            tray.setTrayId(85);
            tray.setType(new TrayType(2));
            bundle.setTray(new[] { tray });
            var group = new VolumeGroup();
            group.setVolumeGroupRef(Ref<VolumeGroupRef>(2));
            group.setLabel(Label("Group1"));
            group.setState(new VolumeGroupState(2));
            bundle.setVolumeGroup(new[] { group });
            var volume = new Volume();
            volume.setVolumeRef(Ref<VolumeRef>(3));
            volume.setLabel(Label("Data"));
            volume.setVolumeGroupRef(Ref<VolumeGroupRef>(2));
            volume.setStatus(new VolumeStatus(2));
            bundle.setVolume(new[] { volume });
            bundle.setDrive(new[] { Drive(4, DriveStatus.DRIVE_FAILED, 5), Drive(5, DriveStatus.DRIVE_OPTIMAL, 6) });
            var fan = new Fan();
            fan.setFanRef(Ref<ComponentRef>(6));
            fan.setStatus(new FanStatus(2));
            fan.setPhysicalLocation(In(Ref<TrayRef>(1), 1));
            bundle.getComponentBundle().setFan(new[] { fan });
            var controller = new Controller();
            controller.setControllerRef(Ref<ControllerRef>(7));
            controller.setPhysicalLocation(In(Ref<TrayRef>(1), 1));
            bundle.setController(new[] { controller });
            var expander = new SasExpander();
            expander.setExpanderRef(Ref<ComponentRef>(8));
            // The expander's parent is controller ref 7, the id of controller A made just above,
            // which ties the expander to that controller.
            expander.getParent().setExpanderParentType(new SasExpanderParentType(SasExpanderParentType.SAS_EXPANDER_PARENT_CONTROLLER));
            expander.getParent().setArm(Ref<ControllerRef>(7));
            bundle.getComponentBundle().setSasExpander(new[] { expander });
            return bundle;
        }

        /// <summary>
        /// What the array sends arrives decoded from XDR, as getObjectGraph and
        /// getRecoveryFailureList give it.
        /// </summary>
        private static T OverTheWire<T>(T value) where T : XDRType, new()
        {
            // Encodes into an output stream, then decodes a fresh T from its message bytes. Any
            // field that xdrEncode does not write comes back with a new T's default value.
            var xdros = new XDROutputStream();
            value.xdrEncode(xdros);
            var decoded = new T();
            decoded.xdrDecode(new XDRInputStream(xdros.getMessage()));
            return decoded;
        }

        /// <summary>
        /// As the maintenance log does it: one DetailedInfo per failure the array lists.
        /// </summary>
        private static List<(int id, string text)> Describe(FailureTypeList list, ObjectBundle bundle)
        {
            var described = new List<(int, string)>();
            // The list is decoded once. The bundle is decoded again for each entry, so each
            // DetailedInfo reads its own newly decoded bundle and not one that an earlier
            // buildInfo used.
            foreach (FailureTypeEntry entry in OverTheWire(list).getFailureList())
            {
                var info = new DetailedInfo();
                info.buildInfo(entry, OverTheWire(bundle));
                described.Add((info.getFailureId(), info.getDetailedInfoString()));
            }
            return described;
        }

        /// <summary>
        /// Joins the lines with line breaks and adds one more after the last line, so the expected
        /// text ends in a line break.
        /// </summary>
        private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines) + Environment.NewLine;

        [Fact]
        public void EachFailureGetsItsIdAndText()
        {
            // The first volume the array names is gone from the bundle; the next one is Data.
            var notOnPreferredPath = new NotOnPreferredPath();
            // Ref 7 is controller A of Bundle, so the preferred owner is a controller the bundle
            // has.
            notOnPreferredPath.setPreferredOwner(Ref<ControllerRef>(7));
            notOnPreferredPath.setVolumes(new[] { Ref<AbstractVolRef>(9), Ref<AbstractVolRef>(3) });
            var list = new FailureTypeList();
            list.setFailureList(new[]
            {
                Failure(RecoveryFailureType.REC_FAILED_DRIVE, Ref<DriveRef>(4)),
                Failure(RecoveryFailureType.REC_FAILED_FAN, Ref<ComponentRef>(6)),
                Failure(RecoveryFailureType.REC_DEGRADED_VOLUME, Ref<VolumeGroupRef>(2)),
                Failure(RecoveryFailureType.REC_NON_PREFERRED_PATH, notOnPreferredPath),
            });

            var described = Describe(list, Bundle());

            // The ids must come back in the order of the entries: failed drive, failed fan,
            // degraded volume, non-preferred path.
            Assert.Equal(new[] { 23, 1, 13, 10 }, described.ConvertAll(d => d.id));
            // The trailing spaces in these expected lines are part of the text. "85" is the tray
            // id set in Bundle, and "5" is the slot of drive 4, the failed one.
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Component Reporting Error - Drive ",
                "Status: Failed ",
                "Location - Drive enclosure id: 85 85",
                "Component requiring service Drive at: 5 ",
                "Ready to remove: No",
                "RTR indicator on: No"), described[0].text);
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Component Reporting Error - fan: Unknown ",
                "Status: Failed ",
                "Location - Drive enclosure id: 85",
                "Component requiring service Fan",
                "Ready to remove: No",
                "RTR indicator on: No"), described[1].text);
            // Both drives belong to group 2, but only the failed drive's slot 5 is listed, not
            // slot 6 of the optimal drive.
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Component Reporting Error - Detail - Group1",
                "Detail - Status code: 2",
                "Detail - Status: degraded",
                "Detail - Offline: false",
                "Component requiring service Failed drive(s): 5"), described[2].text);
            // Only Data is listed, because volume ref 9 has no volume in the bundle.
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Preferred controller: A",
                "Current controller: B",
                "Affected volume group - Group1",
                "Volume - Data"), described[3].text);
            // An empty failure list builds no DetailedInfo at all, so the result is empty.
            Assert.Empty(Describe(new FailureTypeList(), Bundle()));
        }

        /// <summary>
        /// A battery at the left of controller A, a host board in its slot 1 and a GBIC, each
        /// reporting an unknown status; a drive-enclosure ESM port cabled to itself.
        /// </summary>
        [Fact]
        public void ComponentsAreLabelledWithTheirPositions()
        {
            var bundle = Bundle();
            var battery = new Battery();
            battery.setBatteryRef(Ref<ComponentRef>(30));
            battery.setPhysicalLocation(In(Ref<TrayRef>(1), 1));
            // The battery's location parent is switched from the tray to controller 7, so its
            // position is given relative to controller A. The expected text names it "Left".
            battery.getPhysicalLocation().getLocationParent().setRefType(new ObjectReferenceType(ObjectReferenceType.OBJ_REF_TYPE_CONTROLLER));
            battery.getPhysicalLocation().getLocationParent().setArm(Ref<ControllerRef>(7));
            var hostBoard = new HostBoard();
            hostBoard.setHostBoardRef(Ref<ComponentRef>(31));
            // The host board has no physical location of its own, only its parent controller and a
            // controller slot. The expected text is "Location - Controller 1".
            hostBoard.setParentController(Ref<ControllerRef>(7));
            hostBoard.setHostBoardControllerSlot(1);
            var gbic = new Gbic();
            gbic.setGbicRef(Ref<ComponentRef>(32));
            gbic.setPhysicalLocation(In(Ref<TrayRef>(1), 2));
            bundle.getComponentBundle().setBattery(new[] { battery });
            bundle.getComponentBundle().setHostBoard(new[] { hostBoard });
            bundle.getComponentBundle().setGbic(new[] { gbic });
            var esm = new Esm();
            esm.setEsmRef(Ref<ComponentRef>(33));
            esm.setPhysicalLocation(In(Ref<TrayRef>(1), 1));
            bundle.getComponentBundle().setEsm(new[] { esm });
            var esmParent = new ChannelPortParent();
            esmParent.setType(new ChannelPortParentType(ChannelPortParentType.CHANNEL_PORT_PARENT_ESM));
            esmParent.setArm(Ref<ComponentRef>(33));
            var esmPort = new ChannelPort();
            esmPort.setPortRef(Ref<ChannelPortRef>(34));
            esmPort.setPortNumber(1);
            esmPort.setPortParent(esmParent);
            esmPort.setPhysicalLocation(In(Ref<TrayRef>(1), 1));
            // The ESM port is registered among the array's channel port locations, with its parent
            // of type ESM and set to ESM ref 33, made just above.
            bundle.getSa().setChannelPortLocations(new[] { esmPort });
            var pair = new ChannelPortPair();
            pair.setPort1(Ref<ChannelPortRef>(34));
            // Both ends of the pair are port 34, so the connected ports and the required ports are
            // the same single port, cabled to itself.
            pair.setPort2(Ref<ChannelPortRef>(34));
            var miswire = new FibreTrunkMiswire();
            miswire.setConnectedPorts(new[] { pair });
            miswire.setRequiredPorts(new[] { pair });
            var list = new FailureTypeList();
            // Components 30, 31 and 32 each get a failure of type 58 pointing at their ref, and
            // the miswire comes last. Entries 0 to 3 of the result are therefore the battery, the
            // host board, the GBIC and the miswire.
            list.setFailureList(new[] { 30, 31, 32 }.Select(id => Failure(58, Ref<ComponentRef>((byte)id))).Concat(new[] { Failure(RecoveryFailureType.REC_FIBRE_TRUNK_MISWIRE, miswire) }).ToArray());
            var described = Describe(list, bundle);

            // Adding a line break to each expected fragment checks that the line ends right there.
            Assert.Contains("Component Reporting Error - Battery location: Left " + Environment.NewLine, described[0].text);
            Assert.Contains("Location - Controller 1" + Environment.NewLine, described[1].text);
            Assert.Contains("Component Reporting Error - GBIC location: Unknown " + Environment.NewLine, described[2].text);
            Assert.Contains("port ESM Port: 85 " + Environment.NewLine + "connected to: ", described[3].text);
        }

        /// <summary>
        /// Every mapping made here is of volume ref 3, Data. The client is what the volume is
        /// mapped to: a host ref, or a HostRef with no token set.
        /// </summary>
        private static LUNMapping Mapping(byte id, SYMbolRef client)
        {
            var mapping = new LUNMapping();
            mapping.setLunMappingRef(Ref<LUNMappingRef>(id));
            mapping.setMapRef(client);
            mapping.setVolumeRef(Ref<AbstractVolRef>(3));
            return mapping;
        }

        /// <summary>
        /// Host Srv1 of cluster Cl1, with initiator I1; Data is mapped to Srv1 and to the default
        /// group.
        /// </summary>
        [Fact]
        public void HostClusterAndInitiatorReadTheArraysMappingsAndHostTypesHaveNames()
        {
            var bundle = Bundle();
            var cluster = new Cluster();
            cluster.setClusterRef(Ref<ClusterRef>(20));
            cluster.setLabel(Label("Cl1"));
            var host = new Host();
            host.setHostRef(Ref<HostRef>(21));
            host.setClusterRef(Ref<ClusterRef>(20));
            host.setLabel(Label("Srv1"));
            var initiator = new Initiator();
            initiator.setInitiatorRef(Ref<ScsiNodeRef>(22));
            initiator.setHostRef(Ref<HostRef>(21));
            bundle.getStoragePoolBundle().setCluster(new[] { cluster });
            bundle.getStoragePoolBundle().setHost(new[] { host });
            bundle.getStoragePoolBundle().setInitiator(new[] { initiator });
            // Mapping 23 points at host 21. Mapping 24 gets a HostRef whose token was never set,
            // and the test expects it among the default-group mappings.
            bundle.getStoragePoolBundle().setLunMapping(new[] { Mapping(23, Ref<HostRef>(21)), Mapping(24, new HostRef()) });
            // StorageArrayInfo reads the bundle directly, with no XDR round trip.
            var info = new StorageArrayInfo(bundle);

            // Reads back the last token byte of each mapping, which is the id that was given to
            // Ref.
            Func<LunMappingInfo[], byte[]> ids = mappings => Array.ConvertAll(mappings, m => m.getLunMappingRef().getRefToken()[3]);
            HostInfo hostInfo = info.getHostInfos()[0];
            Assert.Equal(new byte[] { 23 }, ids(hostInfo.getMappings(info)));
            Assert.False(hostInfo.hasUTMMapping(info));
            // The host belongs to cluster 20, yet the cluster is expected to list no mappings, so
            // host mapping 23 does not count for its cluster.
            Assert.Empty(info.getClusterInfos()[0].getMappings(info));
            Assert.False(info.getClusterInfos()[0].hasUTMMapping(info));
            Assert.Equal(new byte[] { 24 }, ids(LunMappingInfo.getDefaultMappings(info)));
            Assert.False(LunMappingInfo.hasDefaultGroupUTMMapping(info));
            // The initiator is expected as the host's first child, and it reports the host's
            // mapping 23 as its own.
            Assert.Equal(new byte[] { 23 }, ids(((InitiatorInfo)hostInfo.getChildren()[0]).getMappings(info)));

            var aix = new HostSpecificValues();
            // The label bytes come from HostTypeLabelTranslator for "AIX". Given index 0, toString
            // is expected to give the name of the label key.
            aix.setHostPortType(new UserAssignedLabel(HostTypeLabelTranslator.getBytes("AIX")));
            Assert.Equal("HOST_TYPE_LABEL_AIX", new HostValuesIndex(aix, 0).toString());
        }
    }
}
