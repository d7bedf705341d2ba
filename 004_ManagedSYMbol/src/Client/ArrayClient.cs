using System.Net;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using Logger;

namespace ManagedSYMbol.Client
{
    /// <summary>
    /// Base for clients of one storage array. Port, user and password live only in Credential, so
    /// the properties and the credential never disagree.
    /// </summary>
    public abstract class ArrayClient : IStorageSystemClient
    {
        protected static ILogger Trace { get; private set; }

        static ArrayClient()
        {
            Trace = GeneralEventLogger.getDefaultLogger();
        }
        /// <summary>
        /// constructor for the ArrayClient based on fields
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="user"></param>
        /// <param name="password"></param>
        public ArrayClient(IPAddress ip, short port, string user, string password)
        {
            // Credential is created lazily by its getter, so these writes land in a fresh
            // ArrayCredential with default port, user and password.
            Credential.IP1 = ip.ToString();
            Credential.Port = port;

            // Null user or password leaves the credential's empty-string defaults in place rather
            // than storing null.
            if (user != null) UserName = user;
            if (password != null) Password = password;
            IPAddress = ip;
            Port = port;
        }

        private IStorageSystemCredential _Credential;
        /// <summary>
        /// Constructor from the StorageSystemCredential, essentially extracts the fields.
        /// </summary>
        /// <param name="Credential"></param>
        public ArrayClient(IStorageSystemCredential Credential)
        {
            // A null credential here is replaced on first access by a new ArrayCredential holding
            // defaults.
            _Credential = Credential;
        }

        /// <summary>
        /// Contact Ip address for this client.
        /// </summary>
        public IPAddress IPAddress { get; set; }
        /// <summary>
        /// port by which to connect to the storage system host, if a managedclient,
        /// generally this is the port to contact the controllers.
        /// </summary>
        public short Port
        {

            get
            {
                // Reads through Credential, so the port set by the constructor or a deserialized
                // credential is always the one used.
                return Credential.Port;
            }
            set
            {
                Credential.Port = value;
            }
        }
        /// <summary>
        /// user name to be used for authentication at the host level
        /// </summary>
        public string UserName
        {
            get
            {
                return Credential.User;
            }
            set
            {
                Credential.User = value;
            }
        }
        /// <summary>
        /// password to be used at the host level for connecting to controllers or whatever process.
        /// </summary>
        public string Password
        {
            get
            {
                return Credential.Password;
            }
            set
            {
                Credential.Password = value;
            }
        }
        /// <summary>
        /// security context for the client to serialize which will provide the user/password/port for the IHS.
        /// </summary>
        public IStorageSystemCredential Credential
        {
            get
            {
                // Lazily created so both constructors and every property share one credential
                // object.
                if (_Credential == null)
                    _Credential = new ArrayCredential();
                return _Credential;
            }
        }

        /// <summary>
        /// return if the Storage system has been connected to or not.
        /// </summary>
        public abstract bool Connected { get; }
        /// <summary>
        /// storage system that is being represented by this client.
        /// </summary>
        public abstract IStorageSystem StorageSystem { get; }
        /// <summary>
        /// perform the connect the IStorageSystem
        /// </summary>
        public abstract void Connect();
        /// <summary>
        /// return the maintenance log of the client to show issues, etc. with the storage system.
        /// </summary>
        /// <returns></returns>
        public abstract MaintenanceLog getMaintenanceLog();
        /// <summary>
        /// return the WWN of this client.
        /// </summary>
        /// <returns></returns>
        public abstract string getWWN();
        /// <summary>
        /// clean up and connections that were made to the system.
        /// </summary>
        public abstract void CleanUp();


    }
}
