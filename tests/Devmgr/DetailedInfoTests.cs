using System;
using System.Collections.Generic;
using System.Text;
using com.galdalor.apps.scom;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using Xunit;

namespace Storage.Tests.Devmgr
{
    public class DetailedInfoTests
    {
        private static T Ref<T>(byte id) where T : SYMbolRef, new()
        {
            var reference = new T();
            // The id goes in the last byte of a four-byte token. Objects that share an id are
            // linked by it: tray 1 holds the drives, fan and controller, and group 2 holds the
            // drives and the volume.
            reference.setRefToken(new byte[] { 0, 0, 0, id });
            return reference;
        }

        /// <summary>
        /// Labels are decoded as big-endian UTF-16, so they are built the same way.
        /// </summary>
        private static UserAssignedLabel Label(string text) => new UserAssignedLabel(Encoding.BigEndianUnicode.GetBytes(text));

        private static Location In(TrayRef tray, int slot)
        {
            var parent = new ObjectReference();
            parent.setSymbolRef(tray);
            var location = new Location();
            location.setTrayRef(tray);
            location.setSlot(slot);
            // Slot and position are given the same number.
            location.setLocationPosition(slot);
            location.setLocationParent(parent);
            return location;
        }

        private static Drive Drive(byte id, int status, int slot)
        {
            var drive = new Drive();
            drive.setDriveRef(Ref<DriveRef>(id));
            drive.setStatus(new DriveStatus(status));
            drive.setPhysicalLocation(In(Ref<TrayRef>(1), slot));
            drive.setCurrentVolumeGroupRef(Ref<VolumeGroupRef>(2));
            return drive;
        }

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
            // Drive 4 is the failed one in slot 5. That slot is the one the expected texts name.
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
            expander.getParent().setExpanderParentType(new SasExpanderParentType(SasExpanderParentType.SAS_EXPANDER_PARENT_CONTROLLER));
            // The expander's parent is controller 7, which ties it to the only controller in the
            // bundle.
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
            // An encode and decode round trip means the test sees only what survives XDR, as the
            // program does.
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
            foreach (FailureTypeEntry entry in OverTheWire(list).getFailureList())
            {
                var info = new DetailedInfo();
                // Each entry gets its own freshly decoded bundle, so no entry sees what buildInfo
                // did with an earlier one.
                info.buildInfo(entry, OverTheWire(bundle));
                described.Add((info.getFailureId(), info.getDetailedInfoString()));
            }
            return described;
        }

        /// <summary>
        /// Every line ends with Environment.NewLine, the last one included. The expected texts keep
        /// their trailing spaces exactly.
        /// </summary>
        private static string Lines(params string[] lines) => string.Join(Environment.NewLine, lines) + Environment.NewLine;

        [Fact]
        public void EachFailureGetsItsIdAndText()
        {
            // The first volume the array names is gone from the bundle; the next one is Data.
            var notOnPreferredPath = new NotOnPreferredPath();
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

            // Ids come back in the order the array listed the failures.
            Assert.Equal(new[] { 23, 1, 13, 10 }, described.ConvertAll(d => d.id));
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
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Component Reporting Error - Detail - Group1",
                "Detail - Status code: 2",
                "Detail - Status: degraded",
                "Detail - Offline: false",
                "Component requiring service Failed drive(s): 5"), described[2].text);
            Assert.Equal(Lines(
                "Storage Array - Array1",
                "Preferred controller: A",
                "Current controller: B",
                "Affected volume group - Group1",
                "Volume - Data"), described[3].text);
            // An empty failure list gives no DetailedInfo at all.
            Assert.Empty(Describe(new FailureTypeList(), Bundle()));
        }
    }
}
