using System;
using System.Collections.Generic;
using System.Management.Automation;
using STL = StorageTypeLibrary;
using PowerShellLibrary.Resources;
using PowerShellLibrary.Client.Factory;
using PowerShellLibrary.Client.Exceptions;
using Logger;
using Terms=Storage.Terms.Properties;


namespace PowerShellLibrary.Commands.Credential
{
    /// <summary>
    /// The class carries a cmdlet attribute but does not derive from Cmdlet, so it is used as a
    /// plain helper object.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "SDCredential", DefaultParameterSetName = "CredentialParameterSet")]
    public class CredentialManager
    {
        protected static ILogger Trace = GeneralEventLogger.getDefaultLogger();

        public CredentialManager() { }

        private string m_IP1 = null;
        private string m_IP2 = null;
        /// <summary>
        /// This list holds the distinct addresses that were set. Assigning a property again adds
        /// the new value but does not remove the old one.
        /// </summary>
        private List<string> m_IPList = new List<string>(2);
        /// <summary>
        /// Port 2463 is the default when the caller does not set one.
        /// </summary>
        private short m_Port = 2463;
        private string _password = string.Empty;

        [ValidateNotNullOrEmpty]
        public string IPAddress1
        {
            get { return m_IP1; }
            set 
            {
                // Setting the same address on both properties stores it only once here.
                if (!m_IPList.Contains(value))
                { m_IPList.Add(value); }
                m_IP1 = value; 
            }
        }

        public string IPAddress2
        {
            get { return m_IP2; }
            set 
            {
                if (!m_IPList.Contains(value))
                { m_IPList.Add(value); }
                m_IP2 = value;
            }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public short Port
        {
            get { return m_Port; }
            set { m_Port = value; }
        }

        public string User { get; set; }

        /// <summary>
        /// Creates a credential and validates it by connecting to the array.
        /// </summary>
        public STL.Credential.IStorageSystemCredential CreateCredential()
        {
            STL.Client.IStorageSystemClient client = null;

            // Logically this method should check for null or empty IP addresses, and then look up a credential - probably not 
            // here anyway.  Throwing exception to caller

            // This code sees if we can connect to the array.  If not then it should fail
            ValidateIPAddresses();

            // Happy path only
            STL.Credential.IStorageSystemCredential cred = new TypeFactory().NewCredential();

            cred.IP1 = IPAddress1;
            cred.IP2 = IPAddress2;
            cred.Port = Port;
            cred.Password = Password;
            cred.User = User;

            Trace.Debug("Created credential");

            // Connect to the array so we can validate the credential
            string message;

            try
            {
                // If ArrayClient throws, client is still null here, so TryCloseClient does nothing
                // in this path.
                client = new TypeFactory().ArrayClient(cred);
            }
            catch (Exception e)
            {
                TryCloseClient(client);

                message = string.Format(Terms.Resources.ERROR_CONNECTION_TO_ARRAY_DETAIL, IPAddress1, IPAddress2, e.Message);

                ProcessException(e, PublicStrings.OPERATION_CREATE_CREDENTIAL, message);
                // The logged exception is wrapped with the formatted message, so callers see a
                // single exception type for connection failures.
                throw new CredentialCmdletException(message);
            }

            // Despite its name, this call only builds a credential. Nothing is saved to disk here.
            STL.Credential.IStorageSystemCredential persistedCred = PersistCredential(client.StorageSystem);

            TryCloseClient(client);

            Trace.LogDebug(PublicStrings.OPERATION_CREATE_CREDENTIAL, Logger.TraceFile.TraceStatus.OK, string.Format(PublicStrings.OPERATION_CREATE_CREDENTIAL_SUCCESS, IPAddress1));

            return persistedCred;
        }

        /// <summary>
        /// Process an exception
        /// </summary>
        /// <param name="e">Exception to be generically handled and send to trace.</param>
        public void ProcessException(Exception e, string operation, string thingsToTry)
        {
            Trace.LogException(operation, e, thingsToTry);
            Trace.Flush();
        }

        /// <summary>
        /// Build a credential from the details of the storage system
        /// </summary>
        private STL.Credential.IStorageSystemCredential PersistCredential(STL.Type.IStorageSystem storageSystem)
        {
            // Missing addresses on the system stay null and are not turned into empty strings.
            string ip1 = storageSystem.IP1 != null ? storageSystem.IP1.ToString() : null;
            string ip2 = storageSystem.IP2 != null ? storageSystem.IP2.ToString() : null;

            // Get a new Credential!
            STL.Credential.IStorageSystemCredential credential = TypeFactory.ComponentFactory.NewCredential();
            
            credential.IP1 = ip1;
            credential.IP2 = ip2;

            credential.User = this.User;
            credential.Port = this.Port;
            credential.Password = this.Password;

            // When the system reports no WWN, the credential's WWN is left as NewCredential set
            // it.
            if (storageSystem.WWN != null)
            {
                credential.WWN = storageSystem.WWN.ToString();
            }

            return credential;
        }

        /// <summary>
        /// Cleanup errors are swallowed so they cannot hide the result or the original failure.
        /// </summary>
        private void TryCloseClient(STL.Client.IStorageSystemClient client)
        {
            if (client == null) return;

            try
            {
                client.CleanUp();
            }
            catch {}
        }

        /// <summary>
        /// At least one address is required. When both are given they must differ, compared with an
        /// exact, case-sensitive string match.
        /// </summary>
        private void ValidateIPAddresses()
        {
            // Both are null - error
            if (this.IPAddress1 == null && this.IPAddress2 == null)
            {
                throw new StorageSystemClientException(Terms.Resources.ERROR_NO_IP_ADDRESS_ENTERED);
            }

            // Neither are null and they are the same IP
            if (this.IPAddress1 != null && this.IPAddress2 != null && this.IPAddress1.Equals(this.IPAddress2))
            {
                string message = string.Format(Terms.Resources.ERROR_IP_ADDRS_NOT_UNIQUE, IPAddress1, IPAddress2);
                throw new StorageSystemClientException(message);
            }
        }
    }
}
