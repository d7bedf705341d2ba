/*
 * Holds one tray's ESM fault flags, copied from the tray record at construction, and lazily
 * gathers the ESM cards located in that tray. EsmStatus reads these flags to override the text and
 * OK state of an optimal card. The flags are fixed at construction and do not change afterwards.
 */
using System.Collections.Generic;
using devmgr.versioned.symbol;
using ManagedSYMbol.Client;
using StorageTypeLibrary.Type;

namespace ManagedSYMbol.Types
{
    public class SYMbolESMCardCollection
    {
        private IList<SYMbolESMCard> _EsmCards = null;
        private SYMbolTray _ParentTray = null;

        /// <summary>
        /// All flags are read once here from the tray record, so a later change on the device needs
        /// a new collection to be seen.
        /// </summary>
        public SYMbolESMCardCollection(SYMbolTray parentTray, Tray symTray)
        {
            this._ParentTray = parentTray;
            this.HardwareMismatch = symTray.getEsmHardwareMismatch();
            this.Miswire = symTray.getEsmMiswire();
            this.VersionMismatch = symTray.getEsmVersionMismatch();
            this.FactoryDefaultsMismatch = symTray.getEsmFactoryDefaultsMismatch();
            this.GroupError = symTray.getEsmGroupError();
            this.TrayIDMismatch = symTray.getTrayIDMismatch();
        }

        public SYMbolTray ParentTray {
            get { return this._ParentTray; }
        }

        public IList<SYMbolESMCard> ESMCards {
            get {
                if (this._EsmCards == null) {
                    // Searches the storage system's ESM card list through the parent tray's
                    // findChildren. It keeps each card whose Location.Tray matches the parent
                    // tray, and caches the result after the first read.
                    this._EsmCards = this.ParentTray.findChildren<SYMbolESMCard, ITray>(ParentTray.SYMbolStorageSystem.TrayComponents.ESMCards, ParentTray, (esm) => esm.Location.Tray);
                }

                return this._EsmCards;
            }
        }
        
        public bool HardwareMismatch {
            get;
            private set;
        }

        public bool Miswire {
            get;
            private set;
        }

        public bool VersionMismatch {
            get;
            private set;
        }

        public bool FactoryDefaultsMismatch {
            get;
            private set;
        }

        public bool GroupError {
            get;
            private set;
        }

        public bool TrayIDMismatch {
            get;
            private set;
        }
    }
}
