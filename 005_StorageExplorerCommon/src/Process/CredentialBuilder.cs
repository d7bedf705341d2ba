using System.Net;
using PowerShellLibrary.Client.Factory;
using StorageTypeLibrary.Credential;

namespace GeneralStorageAccess.Process
{
    /// <summary>
    /// Builds the credential of an array from its controllers' management addresses, through the
    /// storage type plug-in (PowerShellLibrary's TypeFactory).
    /// </summary>
    public class CredentialBuilder
    {
        private readonly IPAddress _IP1;
        private readonly IPAddress _IP2;

        public CredentialBuilder(IPAddress ip1)
            : this(ip1, null)
        {
        }

        public CredentialBuilder(IPAddress ip1, IPAddress ip2)
        {
            _IP1 = ip1;
            _IP2 = ip2;
        }

        public IStorageSystemCredential CreateCredential()
        {
            IStorageSystemCredential credential = new TypeFactory().NewCredential();
            credential.IP1 = _IP1.ToString();
            if (_IP2 != null)
            {
                credential.IP2 = _IP2.ToString();
            }
            return credential;
        }
    }
}
