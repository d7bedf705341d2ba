using System;
using System.IO;
using System.Net;
using System.Text;
using ManagedSYMbol.Client;
using ManagedSYMbol.Exceptions;
using ManagedSYMbol.Types;
using ManagedSYMbol.Utility;
using Storage.Terms.Properties;

namespace ManagedSYMbol.Discovery
{
    /// <summary>
    /// This represents a Discovered Array for the managed API discovery methods.  This discovered array
    /// can be persisted as well to store it's Array Credential.
    /// </summary>
    public class DiscoveredArray
    {
        /// <summary>
        /// default ctor that takes a StorageSystem to populate the credential
        /// </summary>
        /// <param name="ds"></param>
        public DiscoveredArray(StorageSystem ds)
        {
            // Credential addresses and WWN are filled from the live storage system.
            diskSystem = ds;
            credential = new ArrayCredential();
            updateCredentialFromDiskSystem();
        }

        /// <summary>
        /// ctor from a credential to populate from
        /// </summary>
        /// <param name="cred"></param>
        public DiscoveredArray(ArrayCredential cred)
        {
            credential = cred;
        }

        /// <summary>
        /// This constructor takes a path to where it should store it's ArrayCredential
        /// </summary>
        /// <param name="path"></param>
        public DiscoveredArray(string path)
        {
            _persistancePath = path;
            credential = getPersistedCredential(path);
        }

        /// <summary>
        /// ctor from ip addresses to construct the credential from.
        /// </summary>
        /// <param name="ipAddrs"></param>
        public DiscoveredArray(params IPAddress[] ipAddrs)
        {
            string ip1 = null;
            string ip2 = null;
            // Only the first two addresses are used; more are ignored and none leaves both null.
            if (ipAddrs.Length > 0) ip1 = ipAddrs[0].ToString();
            if (ipAddrs.Length > 1) ip2 = ipAddrs[1].ToString();
            credential = new ArrayCredential {IP1 = ip1, IP2 = ip2, Password = string.Empty};
        }

        private string _persistancePath;
        public string PersistancePath
        {
            get
            {
                // Built from the connection directory, the WWN and the extension; with a null WWN
                // the file name is just the extension.
                if (_persistancePath == null)
                {
                    string dir = RegistryUtility
                        .GetConnectionDirectory( RegistryUtility.REG_PATH, RegistryUtility.INTEGRATION_PACK_ROOT, Path.GetTempPath() );
                    _persistancePath = dir 
                        + wwn + RegistryUtility.EXT;
                }
                return _persistancePath;
            }
        }


        private IPAddress _IP1;
        public IPAddress IP1
        {
            get
            {
                // An unparsable address stays null and is parsed again on each access.
                if (_IP1 == null && credential.IP1 != null)
                {
                    try
                    {
                        _IP1 = IPAddress.Parse(credential.IP1);
                    }
                    catch (Exception){}
                }
                return _IP1;
            }
        }
        
        private IPAddress _IP2;
        public IPAddress IP2
        {
            get
            {
                if (_IP2 == null && credential.IP2 != null)
                {
                    try
                    {
                        _IP2 = IPAddress.Parse(credential.IP2);
                    }
                    catch (Exception) { }
                }
                return _IP2;
            }
        }

        private string _friendlyName;
        public string friendlyName
        {
            get
            {
                if (_friendlyName == null && diskSystem != null)
                {
                    _friendlyName = diskSystem.FriendlyName;
                }
                return _friendlyName;
            }
        }

        private string _wwn;
        public string wwn
        {
            get
            {
                if (_wwn == null) _wwn = credential.WWN;
                return _wwn;
            }
        }

        public bool isVerified
        {
            get { return diskSystem != null; }
        }

        /// <summary>
        /// verify an unverified array array, this will attempt to contact the array, if successful then we will populatet he DiscoveredArray
        /// with the wwn etc...and we will set the isVerified flag.
        /// NOTE: verification requires a connect and authenticate to the controller, so even if you already have a DiscoveredArray VERIFY
        /// will only return true if we reconnect and authenticate to confirm.
        /// </summary>
        /// <returns></returns>
        public bool verify()
        {
            // Once a storage system is set this returns true without contacting the array.
            if(isVerified) return isVerified;
            try
            {
                StorageSystem newDiskSys = contactDiskSystem(Discovery.ipStringsToList(credential.IP1, credential.IP2));
                if (newDiskSys != null)
                {
                    setDiskSystem(newDiskSys);
                }
            }
            catch (Exception) { throw; }

            return isVerified;
        }

        private void setDiskSystem(StorageSystem newdiskSys)
        {
            if (newdiskSys != null)
            {
                diskSystem = newdiskSys;
                updateCredentialFromDiskSystem();
            }
        }

        /// <summary>
        /// get the has of the array.
        /// </summary>
        /// <returns></returns>
        public string stringHash()
        {
            return wwn;
        }

        /// <summary>
        /// build the string that represents the Disced Array
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            string fn = friendlyName;
            string ipStr = ipsToString();

            return ipStr;
        }

        /// <summary>
        /// save the array credential as a persist, where this array is going to get 
        /// stored.
        /// </summary>
        public void persist()
        {
            ArrayCredentialPersistence.PersistArrayCredential(credential, true);
        }

        /// <summary>
        /// remove the array credential associated to this item, if the DiscoveredArray was
        /// populated by persisted properties.
        /// </summary>
        public void removePersistance()
        {
            if (File.Exists(PersistancePath))
            {
                File.Delete(PersistancePath);
            }
        }

        private StorageSystem diskSystem;
        private ArrayCredential credential;

        /// <summary>
        /// update the credential information with the latest settings we can get from the controller connection to
        /// truly verify the credentials.
        /// </summary>
        private void updateCredentialFromDiskSystem()
        {
            if (diskSystem != null)
            {
                // Throws if the storage system reports a null controller address.
                credential.IP1 = diskSystem.IP1.ToString();
                credential.IP2 = diskSystem.IP2.ToString();
                credential.WWN = diskSystem.WWN.ToString();
            }
        }
        
        /// <summary>
        /// load up the credential from an existing file that was persisted.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private ArrayCredential getPersistedCredential(string path)
        {
            return ArrayCredentialPersistence.RetrieveArrayCredential(path);
        }

        private string ipsToString()
        {
            StringBuilder sb = new StringBuilder();
            if (IP1 != null)
            {
                sb.Append(IP1);
            }
            if (IP1 != null && IP2 != null)
            {
                sb.Append(Resources.IPADDRESS_SEPERATOR);
            }
            if (IP2 != null)
            {
                sb.Append(IP2);
            }
            return sb.ToString();
        }


        /// <summary>
        /// contacts the 1st live array disk system returned
        /// </summary>
        /// <param name="ipAddrs"></param>
        /// <exception cref="SYMbolException"></exception> 
        private StorageSystem contactDiskSystem(params IPAddress[] ipAddrs)
        {
            // Returns the first array that answers among the given addresses.
            return DiscoverAllHandler.getDiskSystem(ipAddrs);
        }
    }
}
