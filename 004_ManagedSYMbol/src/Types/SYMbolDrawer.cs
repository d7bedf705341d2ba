/*
 * Copies a drawer record's reference and inventory fields into read-only properties at
 * construction. The physical location goes to the TrayComponent base. Nothing is fetched again
 * later, so the values reflect the record as it was when the object was built.
 */
using System;
using StorageTypeLibrary.Type.TrayComponents;
using devmgr.versioned.symbol;
using ManagedSYMbol.Client;
using ManagedSYMbol.Utility;

namespace ManagedSYMbol.Types
{
    public class SYMbolDrawer : TrayComponent, IDrawer
    {
        public SYMbolDrawer(Drawer drawer, SYMbolClient client)
			: base(client, drawer.getPhysicalLocation())
        {
            Reference = new SYMbolReference ( drawer.getDrawerRef ().getRefToken () );
            Manufacturer = drawer.getVendorName();
            SerialNumber = drawer.getSerialNumber();
            // The record holds the date as Unix seconds, which GeneralUtilities converts to a
            // DateTime.
            ManufactureDate = global::Utility.GeneralUtilities.UnixSecondsToDateTime(drawer.getManufactureDate());
            PartNumber = drawer.getPartNumber();
            SerialNumber = drawer.getSerialNumber();
            DrawerType = drawer.getDrawerType();
        }

        public string GUID {
            // Derived from the stored reference token on every read rather than being kept as a
            // separate field.
            get { return SYMbolUtility.RefToString(this.Reference.Value); }
        }

        public SYMbolReference Reference {
            get;
            private set;
        }

        public string Manufacturer {
            get;
            private set;
        }

        public DateTime ManufactureDate {
            get;
            private set;
        }

        public string PartNumber {
            get;
            private set;
        }

        public string SerialNumber {
            get;
            private set;
        }

        public string DrawerType {
            get;
            private set;
        }
    }
}
