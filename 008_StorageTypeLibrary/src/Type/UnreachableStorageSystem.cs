/*
 * Represents a storage system that cannot be reached. Its WWN and two IP addresses are settable.
 * Most other members return an empty string, null, false, a zero size or a fresh empty list.
 * Status always reports UNREACHABLE. SafeID, resetAllStatistics, WriteDataRecord and
 * ReadDataRecord throw NotImplementedException when reached.
 */
using System;
using System.Collections.Generic;
using System.Net;
using StorageTypeLibrary.Units;

namespace StorageTypeLibrary.Type
{
    public class UnreachableStorageSystem : IStorageSystem
    {
        #region IStorageObject

        public string FriendlyName
        {
            get { return String.Empty; }
        }


        private WWN _WWN = null;
        public WWN WWN
        {
            get
            {
                return _WWN;
            }
            set
            {
                _WWN = value;
            }
        }

        private IPAddress _IP1;
        public IPAddress IP1
        {
            get
            {
                return _IP1;
            }
            set
            {
                _IP1 = value;
            }
        }

        private IPAddress _IP2;
        public IPAddress IP2
        {
            get
            {
                return _IP2;
            }
            set
            {
                _IP2 = value;
            }
        }

        #endregion

        #region IStorageSystem

        public string Manufacturer
        {
            get { return string.Empty; }
        }

        public string FirmwareVersion
        {
            get { return string.Empty; }
        }

        public Size TotalCapacity
        {
            get { return null; }
        }

        public Size AvailableCapacity
        {
            get { return null; }
        }

        public int StatusCode
        {
            // Enum GetHashCode hashes the underlying value, and for an int-based enum that is the
            // value itself, so this is UNREACHABLE's numeric code.
            get { return DiskSystemStatus.UNREACHABLE.GetHashCode(); }
        }

        public StorageSystemStatus Status
        {
            // A new StorageSystemStatus is built on every read, so isOK is false, and two reads do
            // not return the same reference.
            get { return new StorageSystemStatus(DiskSystemStatus.UNREACHABLE); }
        }

        public List<IVolume> Volumes
        {
            // Each collection getter returns a new empty list, so items a caller adds are gone on
            // the next read.
            get { return new List<IVolume>(); }
        }

        public IList<IThinVolume> ThinVolumes
        {
            get { return new List<IThinVolume>(); }
        }

        public List<IDiskDrive> DiskDrives
        {
            get { return new List<IDiskDrive>(); }
        }

        public List<ITray> Trays
        {
            get { return new List<ITray>(); }
        }

        public Boolean Duplex
        {
            get { return false; }
        }

        public List<IStoragePool> VolumeGroups
        {
            get { return new List<IStoragePool>(); }
        }

        public String UserLabel
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Returns itself, so following StorageSystem from this object stays on this instance.
        /// </summary>
        public IStorageSystem StorageSystem
        {
            get { return this; }
        }

        public IVolumePerformanceStatistics PerformanceStatistics
        {
            get { return null; }
        }

        public WWN SafeID
        {
            get { throw new NotImplementedException(); }
        }

        public List<IController> Controllers
        {
            get { return new List<IController>(); }
        }
        public void resetAllStatistics()
        {
            throw new NotImplementedException();
        }

        public string SerialNumber
        {
            get { return string.Empty; }
        }

        public void WriteDataRecord(DataRecordGroupID groupId, int recordId, byte[] contents)
        {
            throw new NotImplementedException();
        }

        public byte[] ReadDataRecord(DataRecordGroupID groupId, int recordId)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// FreeCapacity is a zero Size while TotalCapacity and AvailableCapacity are null, so a
        /// null check on one does not cover the others.
        /// </summary>
        public Size FreeCapacity { get => new Size(0); }
        #endregion
    }
}
