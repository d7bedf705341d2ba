/*
 * Builds a connection credential from the bound user, addresses, port and password, proves it by
 * opening a storage system client, and writes out a credential that can also be saved to disk.
 * ProcessRecord first checks the addresses and then connects; a failed connection ends the cmdlet
 * with a terminating error. On success, PersistCredential builds the output credential from the
 * addresses and WWN the storage system itself reports. It saves that credential when -Persist is
 * set and routes save failures through handlePersistenceException. TryCloseClient releases the
 * client on both the failure and the success path.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using PowerShellLibrary.Client.Factory;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using Storage.Terms.Properties;
using STATUS = Logger.TraceFile.TraceStatus;

namespace PowerShellLibrary.Commands.Credential
{
    using Resources = Storage.Terms.Properties.Resources;

    /// <summary>
    /// Establishes and persists credentials to connect to a remote storage system.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "SDCredential", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetStorageArrayCmd :
        CredentialBaseCmdlet
    {
        /// <summary>
        /// Used as the port whenever -Port is not bound.
        /// </summary>
        private short m_Port = 2463;
        private string m_IP1;
        private string m_IP2;
        /// <summary>
        /// Each IP setter adds its value here only if it is not already present, so the list holds
        /// at most one copy of each address.
        /// </summary>
        private List<string> m_IPList = new List<string>(2);
        /// <summary>
        /// Starts as an empty string rather than null, so a credential built without -Password
        /// carries an empty password.
        /// </summary>
        private string _password = string.Empty;

        /// <summary>
        /// Gets or sets the user name for this array connection credential.
        /// </summary>
        [Parameter(ParameterSetName = "CredentialParameterSet", Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "A list of array credentials and identification to use")]
        [ValidateNotNullOrEmpty]
        public string User
        {
            get;
            set;
        }

        /// <summary>
        /// Writes a connection descriptor to the filesystem for use in future sessions.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "This will persist the credential to the filesystem")]
        public SwitchParameter Persist
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the first IP address for this connection credential.
        /// </summary>
        [Parameter(Position = 1, ParameterSetName = "CredentialParameterSet", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "The first ip address for this connection credential")]
        [ValidateNotNullOrEmpty]
        [Alias("ip1")]
        public string IPAddress1
        {
            set
            {
                if (!m_IPList.Contains(value))
                {
                    m_IPList.Add(value);
                }
                m_IP1 = value;
            }
            get
            {
                return m_IP1;
            }
        }

        /// <summary>
        /// Gets or sets the second IP address for this connection credential.
        /// </summary>
        [Parameter(Position = 2, ParameterSetName = "CredentialParameterSet", Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "The second ip address for this connection credential")]
        [ValidateNotNullOrEmpty]
        [Alias("ip2")]
        public string IPAddress2
        {
            set
            {
                if (!m_IPList.Contains(value))
                {
                    m_IPList.Add(value);
                }
                m_IP2 = value;
            }
            get
            {
                return m_IP2;
            }
        }

        /// <summary>
        /// Gets or sets the password to use for this connection.
        /// </summary>
        [Parameter(Position = 3, ParameterSetName = "CredentialParameterSet", Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "The password to use for this connection.")]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                _password = value;
            }
        }

        /// <summary>
        /// Gets or sets the port to use for this connection credential.
        /// </summary>
        [Parameter(ParameterSetName = "CredentialParameterSet", Mandatory = false, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true,
            HelpMessage = "The port to use for this connection credential.")]
        [ValidateNotNullOrEmpty]
        public Int16 Port
        {
            // Int16 limits the port to -32768..32767; a larger value fails to convert during
            // binding, before this setter runs.
            set
            {
                m_Port = value;
            }
            get
            {
                return m_Port;
            }
        }
        
        /// <summary>
        /// Validates and creates a storage system client to the specified IP Address.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Declared outside the try so the catch block can pass it to TryCloseClient.
            IStorageSystemClient client = null;

            // Throws StorageSystemClientException directly when the addresses are missing or
            // equal, so no credential is built and no connection is tried.
            validateIPAddresses();

            // Create a credential
            IStorageSystemCredential credential = (new TypeFactory()).NewCredential();
            credential.IP1 = IPAddress1;
            credential.IP2 = IPAddress2;
            credential.Port = Port;
            credential.Password = Password;
            credential.User = User;
            Trace.Debug("Created credential");

            // Attempt to create a storage system client
            
            try
            {
                // If ArrayClient throws, client keeps its null value, and TryCloseClient in the
                // catch returns at its null check.
                client = (new TypeFactory()).ArrayClient(credential);
            }
            catch (Exception e)
            {
                TryCloseClient(client);

                // The message names both addresses. IPAddress2 may be null, which String.Format
                // renders as an empty string.
                string errorMessage = String.Format(Resources.ERROR_CONNECTION_TO_ARRAY_DETAIL,
                    IPAddress1, IPAddress2, e.Message);

                ErrorRecord error = new ErrorRecord(new CredentialCmdletException(errorMessage),
                    errorMessage, ErrorCategory.WriteError, this);

                // ProcessException receives the original exception, while the error record below
                // wraps only the formatted message in a CredentialCmdletException.
                ProcessException(e,PowerShellLibrary.Resources.PublicStrings.OPERATION_CREATE_CREDENTIAL, errorMessage);
                // ThrowTerminatingError throws, so nothing below runs after a failed connection.
                // The persist and write steps therefore only ever see a connected client.
                ThrowTerminatingError(error);                
            }
            
            // Persist the credential if the switch is specified
            IStorageSystemCredential persistedCredential = PersistCredential(client.StorageSystem);

            // Write the new credential out
            WriteObject(persistedCredential);

            // Close the client
           TryCloseClient(client);

            // The success entry is logged after the credential is written and the client closed,
            // and it names only the first address.
            Trace.LogDebug(PowerShellLibrary.Resources.PublicStrings.OPERATION_CREATE_CREDENTIAL, STATUS.SUCCESS,
                String.Format(PowerShellLibrary.Resources.PublicStrings.OPERATION_CREATE_CREDENTIAL_SUCCESS, IPAddress1));
        }
        // This method does nothing except try to close the client
        private void TryCloseClient(IStorageSystemClient client)
        {
            // Null occurs when connecting failed before a client was assigned; there is then
            // nothing to clean up.
            if (client == null)
            {
                return;
            }

            // Any exception from CleanUp is swallowed. A cleanup failure therefore neither
            // replaces the connection error being reported nor interrupts the success path after
            // the credential has been written.
            try
            {
                client.CleanUp();
            }
            catch
            {
            }
        }

        private IStorageSystemCredential PersistCredential(StorageTypeLibrary.Type.IStorageSystem model)
        {
            // Attempt to persist the credential if necessary
            String ip1 = model.IP1 == null ? null : model.IP1.ToString();
            // The addresses come from the connected storage system rather than from the typed
            // parameters. A missing address stays null instead of calling ToString on null.
            String ip2 = model.IP2 == null ? null : model.IP2.ToString();

            IStorageSystemCredential credential = TypeFactory.ComponentFactory.NewCredential();
            credential.IP1 = ip1;
            credential.IP2 = ip2;
            credential.User = User;
            credential.Port = Port;
            credential.Password = Password;

            // The WWN is copied only when the system reports one. Otherwise the credential keeps
            // whatever WWN NewCredential gave it, and that is the value the AlreadyExists and
            // CannotSerialize messages show.
            if (model.WWN != null)
            {
                credential.WWN = model.WWN.ToString();
            }

            // Without -Persist nothing is written to the filesystem; the credential is only
            // returned for output.
            if (Persist.ToBool())
            {
                try
                {
                    ICredentialPersister persister = (new TypeFactory()).CredentialPersister();
                    persister.PersistCredential(credential, true);
                }
                catch (PersistCredentialException pce)
                {
                    // An exception thrown inside this handler leaves the whole try statement,
                    // because sibling catch clauses guard only the try block. The general catch
                    // below therefore does not wrap it again.
                    handlePersistenceException(pce, credential);
                }
                // if these get thrown that means there was a more fundamental problem with the persist cmdlet.
                catch (Exception exception)
                {
                    // Any other failure while creating the persister or saving ends the cmdlet
                    // with an ERROR_UNKNOWN message. The record wraps a new
                    // CredentialCmdletException and carries the original only through its message
                    // text.
                    ErrorRecord error = new ErrorRecord(new CredentialCmdletException(),
                        String.Format(Resources.ERROR_UNKNOWN, exception.Message),
                        ErrorCategory.WriteError, this);

                    ThrowTerminatingError(error);
                }
            }

            // Returned whether or not it was saved, so the written output looks the same with and
            // without -Persist.
            return credential;
        }

        private void handlePersistenceException(PersistCredentialException persistenceException,
            IStorageSystemCredential credToPersist)
        {
            // Every branch ends in ThrowTerminatingError, which throws, so this method never
            // returns normally to PersistCredential.
            switch (persistenceException.Type)
            {
                case PersistCredentialException.ExceptionType.AlreadyExists:
                {
                    string message = String.Format("Connection descriptor to : {0} already exists",
                            credToPersist.WWN);
                    // The trace entry includes the credential's WWN, while the error record shown
                    // to the user carries only a fixed message.
                    Trace.LogError("Create",STATUS.FAILURE,message);

                    ErrorRecord error = new ErrorRecord(new CredentialCmdletException(),
                        "Storage connection descriptor already exists.",
                        ErrorCategory.WriteError, this);

                    ThrowTerminatingError(error);
                } break;
                
                case PersistCredentialException.ExceptionType.CannotSerialize:
                {
                    // The hints about read-only directories and existing files go to m_Log, and
                    // the exception's message and stack trace go to m_Trace. The user sees only
                    // the exception message.
                    m_Log.LogError(PowerShellLibrary.Resources.PublicStrings.OPERATION_CREATE_CREDENTIAL, STATUS.FAILURE,
                                "Cannot serialize credential for : " + credToPersist.WWN + "\nCheck read-only directory.\nCheck if file exists.");
                    m_Trace.LogError(PowerShellLibrary.Resources.PublicStrings.OPERATION_CREATE_CREDENTIAL, STATUS.FAILURE,
                                "Serialization error: " + persistenceException.Message + "\n\n" + persistenceException.StackTrace);

                    ErrorRecord error = new ErrorRecord(new CredentialCmdletException(),
                        persistenceException.Message,
                        ErrorCategory.WriteError, this);

                    ThrowTerminatingError(error);
                } break;

                // Any other exception type passes the persister's own message into the terminating
                // error.
                default:
                {
                    ErrorRecord error = new ErrorRecord(new CredentialCmdletException(),
                        persistenceException.Message,
                        ErrorCategory.WriteError, this);

                    ThrowTerminatingError(error);
                }break;
            }
        }

        /// <summary>
        /// Rejects two cases with StorageSystemClientException: both addresses null, and two
        /// addresses that are equal strings.
        /// </summary>
        private void validateIPAddresses()
        {
            // Null checks
            if (IPAddress1 == null && IPAddress2 == null)
            {
                string errorMessage = Resources.ERROR_NO_IP_ADDRESS_ENTERED;
                throw new PowerShellLibrary.Client.Exceptions.StorageSystemClientException(errorMessage);
            }

            if ((IPAddress1 != null) && (IPAddress2 != null) &&
                (IPAddress1.Equals(IPAddress2)))
            {
                string errorMessage = String.Format(Resources.ERROR_IP_ADDRS_NOT_UNIQUE, IPAddress1, IPAddress2);
                throw new PowerShellLibrary.Client.Exceptions.StorageSystemClientException(errorMessage);
            }
        }
    }
}
