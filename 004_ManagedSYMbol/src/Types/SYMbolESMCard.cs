/*
 * An ESM card component that keeps its raw status code and non-redundant-access flag from the
 * record. Its status object is built lazily because EsmStatus needs the tray's ESM card
 * collection, which is reached through ParentTray.
 */
using ManagedSYMbol.Client;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Units;
using ManagedSYMbol.Utility;
using Logger;
using Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolESMCard : TrayComponent, IESMCard
    {
        private EsmStatus _Status = null;
        private global::devmgr.versioned.symbol.ESMStatus symEsmStatus;

        public SYMbolESMCard(global::devmgr.versioned.symbol.Esm esm, SYMbolClient client)
			: base(client, esm.getPhysicalLocation())
        {
            this.symEsmStatus = esm.getStatus();
            this.NonRedundantAccess = esm.getNonRedundantAccess();
        }

        public IESMCardStatus Status {
            get {
                // Created on first read and cached. The tray flags in the collection are consulted
                // only at that moment.
                if (this._Status == null)
                {
                    this._Status = new EsmStatus(this.symEsmStatus, this, ParentCollection);
                }
                return this._Status;
            }
        }

        private SYMbolESMCardCollection ParentCollection {
            get {
                // The cast throws InvalidCastException if ParentTray is not a SYMbolTray. A null
                // ParentTray makes the member access throw instead.
                return ((SYMbolTray)ParentTray).ESMCardCollection;
            }
        }

        public bool NonRedundantAccess {
            get;
            private set;
        }
    }
}
