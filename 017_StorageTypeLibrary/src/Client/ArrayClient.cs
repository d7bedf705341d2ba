using System;
using System.Collections.Generic;
using StorageTypeLibrary.Type;

namespace StorageTypeLibrary.Client
{
    /// <summary>
    /// Base for each array connector. Subclasses supply the connection and every query; this class
    /// only holds the connection settings.
    /// </summary>
    public abstract class ArrayClient
    {
        private String _ip;
        private String _port;
        private String _user;
        private String _password;

        public String IPAddress
        {
            get { return _ip; }
            set { _ip = value; }
        }

        public String Port
        {
            get { return _port; }
            set { _port = value; }
        }
        
        public String UserName
        {
            get { return _user; }
            set { _user = value; }
        }

        public String Password
        {
            get { return _password; }
            set { _password = value; }
        }

        /// <summary>
        /// Values are stored as given with no checks, so null or empty settings reach the subclass
        /// unchanged. Port stays text here, unlike the integer port in ArrayCredential.
        /// </summary>
        public ArrayClient(String ip, String port, String user, String password)
        {
            this.IPAddress = ip;
            this.Port = port;
            this.UserName = user;
            this.Password = password;
        }

        //network connection with given credentials.
        public abstract void Connect();

        /// <summary>
        /// Get Drives information.
        /// </summary>
        /// <returns>List of Disk Drives</returns>
        public abstract List<DiskDrive> getDrives();

        /// <summary>
        /// Get all LUN information.
        /// </summary>
        /// <returns>List of Volumes</returns>
        public abstract List<Volume> getVolumes();

        /// <summary>
        /// Get other storage system static information
        /// </summary>
        /// <returns>DiskSystem</returns>
        public abstract DiskSystem getStorageArray(string Vendor);

        /// <summary>
        /// Get maintenance log
        /// </summary>
        /// <returns>MaintenanceLog</returns>
        public abstract MaintenanceLog getMaintenanceLog();

        //get WWN
        public abstract String getWWN();
    }
}
