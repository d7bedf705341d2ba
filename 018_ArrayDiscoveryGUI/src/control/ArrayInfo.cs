/*
 * Represents one storage array by combining a connection credential with an optional DiskSystem,
 * and can be built from a discovered DiskSystem, a credential, a persisted credential file path or
 * up to two IP addresses. The IP, name and WWN properties are read lazily from the credential or
 * disk system and cached once they are non-null. verify() passes the credential's addresses to
 * Discovery, keeps any DiskSystem it returns and copies that system's IPs and WWN back into the
 * credential. persist() saves the credential, and removePersistance() deletes the file at a path
 * built from the connection directory, the WWN and the extension.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;

using StorageTypeLibrary.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Credential;

namespace ArrayDiscoveryGUI.control
{
    class ArrayInfo
    {
        /// The path to which this persists, if applicable.
        private String _persistancePath;
        public String PersistancePath
        {
            get
            {
                // The path is built once from the WWN, as connection directory + wwn +
                // RegistryUtility.EXT, and is then kept even if the WWN changes later.
                if (_persistancePath == null)
                {
                    String PersistancePathDir = RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH, RegistryUtility.INTEGRATION_PACK_ROOT, System.IO.Path.GetTempPath());
                    _persistancePath = PersistancePathDir + wwn + RegistryUtility.EXT;
                }
                return _persistancePath;
            }
        }

        /// The credential object generated when verification succeeds.
        /// Also includes other information about successful connection
        /// used for connection to the array and exchange with other tools.
        private ArrayCredential credential;
        /// IP address one
        private System.Net.IPAddress _IP1;
        public System.Net.IPAddress IP1
        {
            get
            {
                // If the stored string does not parse, the exception is swallowed and null is
                // returned, so the parse is tried again on the next read. Once a value is cached,
                // later credential changes made by verify() are not seen.
                if (_IP1 == null && credential.IP1 != null)
                {
                    try
                    {
                        _IP1 = System.Net.IPAddress.Parse(credential.IP1);
                    }
                    catch (Exception)
                    {
                    }
                }
                return _IP1;
            }
        }
        /// IP address two
        private System.Net.IPAddress _IP2;
        public System.Net.IPAddress IP2
        {
            get
            {
                if (_IP2 == null && credential.IP2 != null)
                {
                    try
                    {
                        _IP2 = System.Net.IPAddress.Parse(credential.IP2);
                    }
                    catch (Exception)
                    {
                    }
                }
                return _IP2;
            }
        }
        /// A user discernible name for the array.
        private String _friendlyName;
        public String friendlyName
        {
            get
            {
                // Stays null and is looked up again on each read until a disk system is present.
                if (_friendlyName == null && diskSystem != null)
                {
                    _friendlyName = diskSystem.FriendlyName;
                }
                return _friendlyName;
            }
        }
        private String _wwn;
        public String wwn
        {
            get
            {
                // If the credential has no WWN, the field stays null and the credential is read
                // again on the next access.
                if (_wwn == null)
                {
                    _wwn = credential.WWN;
                }
                return _wwn;
            }
        }
        /// The diskSystem associated with this
        private DiskSystem diskSystem;

        /// Constructor
        public ArrayInfo(DiskSystem ds)
        {
            // Setting the disk system here makes the instance verified immediately, and the new
            // credential is filled with that system's IPs and WWN.
            diskSystem = ds;
            credential = new ArrayCredential();
            updateCredentialFromDiskSystem();
        }
        public ArrayInfo(ArrayCredential cred)
        {
            credential = cred;
        }
        public ArrayInfo(String path)
        {
            // Keeping the given path means removePersistance() deletes this exact file instead of
            // building a path from the WWN.
            _persistancePath = path;
            credential = getPersistedCredential(path);
        }
        public ArrayInfo(params System.Net.IPAddress[] ipAddrs)
        {
            System.String ip1 = null;
            System.String ip2 = null;
            // Only the first two addresses are used; with none given, both IPs stay null.
            if (ipAddrs.Length > 0)
            {
                ip1 = ipAddrs[0].ToString();
            }
            if (ipAddrs.Length > 1)
            {
                ip2 = ipAddrs[1].ToString();
            }
            credential = new ArrayCredential() { IP1 = ip1, IP2 = ip2, Password = "mysterious" }; //no such thing as null password!
        }

        public bool isVerified
        {
            get
            {
                // An instance counts as verified exactly when it holds a disk system.
                return null != diskSystem;
            }
        }

        public bool verify()
        {
            if (isVerified)
            {
                return isVerified;
            }
            try
            {
                // A string that does not parse makes ipStringsToList throw, and that exception
                // propagates out of verify().
                DiskSystem ds = contactDiskSystem(ArrayInterface.ipStringsToList(credential.IP1, credential.IP2));
                // A null result leaves the instance unverified, so verify() returns false.
                if (ds != null)
                {
                    setDiskSystem(ds);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return isVerified;
        }

        /// <summary>
        /// Display a representative string value for this object.
        /// </summary>
        public String stringHash()
        {
            // Returns the WWN, which is null until the credential has one.
            return this.wwn;
        }
        public override String ToString()
        {
            String tmp = this.friendlyName;

            // Produces "A / B" when both IPs parse, just the one present when only one does, and
            // an empty string when neither does.
            return ipsToString();
        }

        public void persist()
        {
            ArrayCredentialPersistence.PersistArrayCredential(credential, true);
        }
        public void removePersistance()
        {
            if (System.IO.File.Exists(PersistancePath))
            {
                System.IO.File.Delete(PersistancePath);
            }
        }

        private void setDiskSystem(DiskSystem newdiskSys)
        {
            if (newdiskSys != null)
            {
                diskSystem = newdiskSys;
                // The credential is overwritten only for a non-null system, so a failed contact
                // keeps the previous IPs and WWN.
                updateCredentialFromDiskSystem();
            }
        }
        private void updateCredentialFromDiskSystem()
        {
            if (diskSystem != null)
            {
                credential.IP1 = diskSystem.IP1;
                credential.IP2 = diskSystem.IP2;
                credential.WWN = diskSystem.WWN;
            }
        }

        private ArrayCredential getPersistedCredential(String path)
        {
            return ArrayCredentialPersistence.RetrieveArrayCredential(path);
        }

        private String ipsToString()
        {
            StringBuilder sb = new StringBuilder();
            if (this.IP1 != null)
            {
                sb.Append(this.IP1);
            }
            if (this.IP1 != null && this.IP2 != null)
            {
                sb.Append(" / ");
            }
            if (this.IP2 != null)
            {
                sb.Append(this.IP2);
            }
            return sb.ToString();
        }

        private DiskSystem contactDiskSystem(params System.Net.IPAddress[] ipAddrs)
        {
            return ArrayDiscoveryGUI.Discovery.Discovery.getDiskSystem(ipAddrs);
        }
    }
}
