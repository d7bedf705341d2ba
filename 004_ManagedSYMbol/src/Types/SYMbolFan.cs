/*
 * A fan component whose status object and reference are both built in the constructor from the fan
 * record. Unlike the ESM card status, the fan status depends on no other object, so it can be
 * created eagerly.
 */
using ManagedSYMbol.Client;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolFan : TrayComponent, IFan
    {
        private FanStatus _Status = null;

        public SYMbolFan(global::devmgr.versioned.symbol.Fan fan, SYMbolClient client)
            : base(client,fan.getPhysicalLocation())
        {
            this._Status = new FanStatus(fan.getStatus());
            this.Reference = new SYMbolReference(fan.getFanRef().getRefToken());
        }

        public SYMbolReference Reference {
            get;
            private set;
        }

        public IFanStatus Status {
            get { return this._Status; }
        }
    }
}
