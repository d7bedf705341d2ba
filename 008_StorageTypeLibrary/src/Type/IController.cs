using System;
using System.Collections.Generic;
using System.Net;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    /// <summary>
    /// FirmwareVersion is a SoftwareVersion holding only text. Free cache is PhysicalCacheSize
    /// minus PhysicalCacheUsed, and Size.Subtract throws ArithmeticException if used is larger. By
    /// its contract, collecting over 10 seconds yields 10 percentages.
    /// </summary>
    public interface IController : IStorageObject, IManufactured, IReferencable
    {
        /// <summary>
        /// The current time according to the controller's clock.
        /// </summary>
        DateTime CurrentTime { get; }

        /// <summary>
        /// The index of this controller.
        /// </summary>
        int Index { get; }

        /// <summary>
        /// The size of the physical cache array.
        /// </summary>
        Size PhysicalCacheSize { get; }

        /// <summary>
        /// The amount of cache is currently in use.
        /// </summary>
        Size PhysicalCacheUsed { get; }

        /// <summary>
        /// A list of the interfaces that provide the connection to storage.
        /// </summary>
        List<IIOInterface> HostInterfaces { get; }

        /// <summary>
        /// a list of the interfaces that provide the connection to the disks.
        /// </summary>
        List<IIOInterface> DriveInterfaces { get; }

        /// <summary>
        /// Network IP address of the array controller.
        /// </summary>
        IPAddress IPAddress { get; }

        /// <summary>
        /// The last time the controller was booted.
        /// </summary>
        DateTime LastBootTime { get; }

        /// <summary>
        /// The software version of the controller's firmware.
        /// </summary>
        SoftwareVersion FirmwareVersion { get; }

        /// <summary>
        /// The model name of the controller.
        /// </summary>
        string ModelName { get; }

        /// <summary>
        /// IO statistics of the Controller.
        /// </summary>
        IControllerIOStatistics IOStatistics { get; }

        /// <summary>
        /// Collects the cpu utilization statistics for the given period of time.
        /// </summary>
        /// <param name="time">The length of time to collect statistics.</param>
        /// <returns>An array of integer percentages representing the cpu statistics at each second.</returns>
        int[] CollectCPUStatistics(TimeSpan time);
    }
}
