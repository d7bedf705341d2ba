/*
 * Adapts a client battery record into a tray component, taking its location and status from that
 * record.
 */
using StorageTypeLibrary.Type.TrayComponents;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolBattery : TrayComponent, IBattery
    {
        public SYMbolBattery(devmgr.versioned.symbol.Battery battery, SYMbolClient client)
            : base(client, battery.getPhysicalLocation())
        {
            // The status is read from the record once, at construction.
            Status = new BatteryStatus(battery.getStatus(), this);
        }
        public IBatteryStatus Status { get; private set; }
    }
}
