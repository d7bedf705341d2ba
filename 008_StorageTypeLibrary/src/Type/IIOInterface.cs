using System;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// Defines the connections to hosts and drives on the controller.
    /// </summary>
    public interface IIOInterface : IStorageObject, IReferencable
    {
        /// <summary>
        /// Evaluates whether the interface is a serial attached SCSI interface or a fibre channel interface.
        /// </summary>
        HardwareInterface InterfaceType { get; }

        /// <summary>
        /// IO statistics of the Controller.
        /// </summary>
        IInterfaceIOStatistics IOStatistics { get; }
    }
}
