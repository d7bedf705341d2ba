/*
 * A plain data holder describing one storage system: its friendly name, WWN, two IP addresses,
 * manufacturer, firmware, total and available capacity, and status as both a number and text.
 * Every property just reads or writes its backing field with no checks. Each string therefore
 * starts as null and StatusCode as 0 until a caller sets them. ArrayClient.getStorageArray is
 * declared to return this type.
 */
using System;

namespace StorageTypeLibrary.Type
{
    public class DiskSystem
    {
        private String friendlyName;

        public String FriendlyName
        {
            get { return friendlyName; }
            set { friendlyName = value; }
        }

        private String _WWN;

        /// <summary>
        /// get World Wide Name. 
        /// </summary>
        public String WWN
        {
            get { return _WWN; }
            set { _WWN = value; }
        }

        private String _IP1;

        public String IP1
        {
            get { return _IP1; }
            set { _IP1 = value; }
        }

        private String _IP2;

        public String IP2
        {
            get { return _IP2; }
            set { _IP2 = value; }
        }
        private String _manufacturer;

        public String Manufacturer
        {
            get { return _manufacturer; }
            set { _manufacturer = value; }
        }
        private String _firmware;
        public String Firmware
        {
            get { return _firmware; }
            set { _firmware = value; }
        }

        /// <summary>
        /// Capacities are stored as strings, so this class enforces no numeric form or unit.
        /// </summary>
        private String _total_capacity;
        public String TotalCapacity
        {
            get { return _total_capacity; }
            set { _total_capacity = value; }
        }
        private String _available_capacity;
        public String AvailableCapacity
        {
            get { return _available_capacity; }
            set { _available_capacity = value; }
        }
        /// <summary>
        /// StatusCode and Status are set separately, and nothing here keeps the two consistent.
        /// </summary>
        private int _status_code;
        public int StatusCode
        {
            get { return _status_code; }
            set { _status_code = value; }
        }

        private String _status;
        public String Status
        {
            get { return _status; }
            set { _status = value; }
        }

    }
}
