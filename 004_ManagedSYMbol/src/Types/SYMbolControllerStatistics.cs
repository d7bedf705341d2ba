/*
 * Reports a controller's I/O byte totals by summing the per-interface statistics of its host and
 * drive interfaces. Each total is worked out on its first read and cached in its field, so later
 * reads return that same value even if interface statistics change. The time and idle-time
 * properties return their fields directly.
 */
using System;
using System.Linq;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace ManagedSYMbol.Types
{
    public class SYMbolControllerStatistics : IControllerIOStatistics
    {
        //Fields
        SYMbolController _Controller;

        /// <summary>
        /// Null means the total has not been computed yet. The matching property fills it on first
        /// read and never clears it.
        /// </summary>
        Size _HostBytesIn;
        Size _HostBytesOut;
        Size _DriveBytesIn;
        Size _DriveBytesOut;
        DateTime _BaseTime;
        TimeSpan _IdleTime;
        DateTime _AcquisitionTime;
        DateTime _ObservationTime;

        public SYMbolControllerStatistics(SYMbolController parentController)
        {
            _Controller = parentController;
        }

        #region IControllerIOStatistics Members

        public StorageTypeLibrary.Units.Size HostDataIn
        {
            get {
                if (_HostBytesIn == null) {
                    // Folds the BytesIn of every host interface into a new empty Size. For
                    // example, interfaces reporting 100 and 50 bytes give 150. With no host
                    // interfaces the result is the empty Size, which is not null, so it is still
                    // cached.
                    _HostBytesIn = _Controller.HostInterfaces.Aggregate<IIOInterface, Size>(
                        new Size(),
                        (size, item) => { return size += item.IOStatistics.BytesIn; }
                    );
                }
                return _HostBytesIn;
            }
        }

        public StorageTypeLibrary.Units.Size HostDataOut
        {
            get {
                if (_HostBytesOut == null) {
                    // Same fold as HostDataIn, but over BytesOut.
                    _HostBytesOut = _Controller.HostInterfaces.Aggregate<IIOInterface, Size>(
                        new Size(),
                        (size, item) => { return size += item.IOStatistics.BytesOut; }
                    );
                }
                return _HostBytesOut;
            }
        }

        public StorageTypeLibrary.Units.Size DriveDataIn
        {
            get {
                if (_DriveBytesIn == null) {
                    // Same lazy fold, over the drive interfaces instead of the host ones.
                    _DriveBytesIn = _Controller.DriveInterfaces.Aggregate<IIOInterface, Size>(
                        new Size(),
                        (size, item) => { return size += item.IOStatistics.BytesIn; }
                    );
                }
                return _DriveBytesIn;
            }
        }

        public StorageTypeLibrary.Units.Size DriveDataOut
        {
            get {
                if (_DriveBytesOut == null) {
                    _DriveBytesOut = _Controller.DriveInterfaces.Aggregate<IIOInterface, Size>(
                        new Size(),
                        (size, item) => { return size += item.IOStatistics.BytesOut; }
                    );
                }
                return _DriveBytesOut;
            }
        }

        public DateTime BaseTime
        {
            get { return _BaseTime; }
        }

        public TimeSpan IdleTime
        {
            get { return _IdleTime; }
        }

        public DateTime AcquisitionTime
        {
            get { return _AcquisitionTime; }
        }

        public DateTime ObservationTime
        {
            get { return _ObservationTime; }
        }

        #endregion
    }
}
