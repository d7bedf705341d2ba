/*
 * Exposes the manufacturer, manufacture date, part number and serial number of a hardware
 * component.
 */
using System;

namespace StorageTypeLibrary.Type
{
    public interface IManufactured
    {
        string Manufacturer { get; }
        DateTime ManufactureDate { get; }
        string PartNumber { get; }
        string SerialNumber { get; }
    }

}
