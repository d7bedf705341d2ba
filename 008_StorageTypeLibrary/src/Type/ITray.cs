using System;
using System.Collections.Generic;
using StorageTypeLibrary.Type.TrayComponents;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Defines a storage enclosure.
    /// </summary>
    public interface ITray : IStorageObject, IManufactured,IReferencable
    {
        /// <summary>
        /// Stands beside Manufacturer from IManufactured, and this interface does not say the two
        /// match.
        /// </summary>
        string VendorName { get; }

        /// <summary>
        /// The number of hardware slots for drives in this enclosure.
        /// </summary>
        int NumDriveSlots { get; }

        /// <summary>
        /// The drives that are in this enclosure.
        /// </summary>
        IList<IDiskDrive> EnclosedDrives { get; }

        /// <summary>
        /// The ID of the tray.
        /// </summary>
        int ID { get; }

        bool TrayPathRedundancy { get; }

        IList<IAlarm> Alarms { get; }

        IList<IFan> Fans { get; }

        IList<IThermalSensor> ThermalSensors { get; }

        IList<IPowerSupply> PowerSupplies { get; }

        IList<ISfp> SFPs { get; }

        IList<IESMCard> ESMCards { get; }
        
        IList<IBattery> Batteries { get; }
        
        /// <summary>
        /// Separate from ID, and nothing here links the two.
        /// </summary>
        int TrayNumber { get; }

        IList<IDrawer> Drawers { get; }
        
    }

    
}
