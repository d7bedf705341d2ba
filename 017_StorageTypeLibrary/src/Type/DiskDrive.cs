/*
 * Holds one disk drive's descriptive attributes as plain get/set properties: its serial number,
 * the storage array it belongs to, its enclosure and slot position, status text, an assignment
 * flag, and usable and total capacity. Each property reads or writes its own private field
 * directly, with no validation or conversion. So every string starts as null and Assigned starts
 * false until set.
 */
using System;
using System.Security.Permissions;
using System.Xml.Serialization;
using System.Xml.Schema;
using StorageTypeLibrary.Units;
using StorageTypeLibrary.Utility;

namespace StorageTypeLibrary.Type
{
    public class DiskDrive
    {
        private string serialNumber = null;
        private string opStatus = null;
        private string tray = null;
        private string slot = null;
        private string sa = null;
        /// <summary>
        /// Capacities are kept as the text assigned, with no parsing or unit handling, so they
        /// compare as strings, not numbers.
        /// </summary>
        private String usableCapacity = null;
        private String totalCapacity = null;
        private bool assigned = false;

        public DiskDrive() : base()
        {
        }

        public String StorageArray
        {
            get
            {
                return this.sa;
            }

            set
            {
                this.sa = value;
            }

        }

        public String SerialNumber
        {
            get
            {
                return this.serialNumber;
            }

            set
            {
                this.serialNumber = value;
            }
        }

        /// <summary>
        /// Enclosure reads and writes the tray field; there is no separate enclosure field.
        /// </summary>
        public String Enclosure
        {
            get
            {
                return this.tray;
            }

            set
            {
                this.tray = value;
            }
        }

        public String Slot
        {
            get
            {
                return this.slot;
            }

            set
            {
                this.slot = value;
            }
        }

        public String Status
        {
            get
            {
                return this.opStatus;
            }
            set
            {
                this.opStatus = value;
            }
        }

        /// <summary>
        /// Assigned is a plain flag; nothing in this class changes it except this setter.
        /// </summary>
        public bool Assigned
        {
            get
            {
                return this.assigned;
            }
            set
            {
                this.assigned = value;
            }
        }

        public String UsableCapacity
        {
            get
            {
                return this.usableCapacity;
            }
            set
            {
                this.usableCapacity = value;
            }
        }

        public String TotalCapacity
        {
            get
            {
                return this.totalCapacity;
            }
            set
            {
                this.totalCapacity = value;
            }
        }
    }
}
