using System;
using System.Collections.Generic;
using System.Management.Automation;

using PowerShellLibrary.Client;
using PowerShellLibrary.Client.Exceptions;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Utility;
using Logger.TraceFile;
using ResourceLib;

namespace PowerShellLibrary.Commands.Credential
{
    [Cmdlet(VerbsCommon.New, "SDCredential",
    DefaultParameterSetName = "CredentialParameterSet")]
    public class GetStorageArrayCmd : CredentialBaseCmdlet
    {
        /// <summary>
        /// Default management port, used when -Port is not given.
        /// </summary>
        int m_Port = 2463;

        private string m_IP1;
        private string m_IP2;
        private string m_WWN;
        
        /// <summary>
        /// Holds the distinct IPs in the order they were set. The property setters add to it, and
        /// each record rebuilds it from the two addresses before the connection attempt.
        /// </summary>
        List<string> m_IPList = new List<String>(2);

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            ParameterSetName = "CredentialParameterSet",
            Mandatory = false,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true
        , HelpMessage="A list of array credentials and identification to use")
        ]
        public string User { get; set; }

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 1,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = true,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The first ip address for this connection credential"),
        Alias("ip1")
        ]
       
        public string IPAddress1 
        { 
            get
            {
                return m_IP1;
            }

            set
            {
                // A duplicate address is not added twice, so identical ip1 and ip2 values give a
                // single connection target.
                if (!m_IPList.Contains(value))
                {
                    m_IPList.Add(value);
                }
                m_IP1 = value;
            }
        }

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 2,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = false,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The second ip address for this connection credential"),
        Alias("ip2")
        ]
        public string IPAddress2 
        { 
            get 
            { 
                return m_IP2; 
            } 

            set 
            {
                if (!m_IPList.Contains(value))
                {
                    m_IPList.Add(value);
                }
                m_IP2 = value; 
            } 
        }

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 3,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = true,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The password to use for this connection.")
        ]
        public string Password { get; set; }

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            ParameterSetName = "CredentialParameterSet",
            Mandatory = false,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The port to use for this connection credential.")
        ]
        
        public int Port 
        { 
            get 
            { 
                return m_Port; 
            } 
            
            set 
            { 
                m_Port = value; 
            } 
        }

        /// <summary>
        /// Creates a connection credential and persists it to a file.  The file is named by the
        /// WWN identifier of the storage device.
        /// </summary>
        protected override void ProcessRecord()
        {
            ArrayClient mClient = null;
            bool success = false;
            bool duplex = true;
 
            m_IPList.Clear();
            foreach (string ip in new string[] { m_IP1, m_IP2 })
            {
                if (ip != null && !m_IPList.Contains(ip))
                {
                    m_IPList.Add(ip);
                }
            }
            // The port is not passed here, so the connection attempt does not use the Port
            // parameter even though Port is stored in the credential.
            mClient = ManagedSYMbol.GetClient(m_IPList);

            if (mClient == null)
            {
                ErrorRecord couldNotConnect = new ErrorRecord(new CredentialCmdletException(),
                    String.Format("Unable to connect to either IP address {0},{1}.", IPAddress1, IPAddress2),
                    ErrorCategory.WriteError,
                    this
                );

                m_Log.LogError("Create", TraceStatus.Failure, String.Format("Failed to connect to the {0} at: {1} or {2}", Strings.STORAGE_ARRAY_LOWER, IPAddress1, IPAddress2));
                m_Trace.LogError("Create", TraceStatus.Failure, "Failed to connect to the storage \n" + couldNotConnect.ToString());
                // ThrowTerminatingError does not return, so the code below may assume mClient is
                // not null.
                ThrowTerminatingError(couldNotConnect);
            }
            success = true;
            // we know we are duplexed when the ip2 was filled in using the management portal
            m_WWN = mClient.getWWN();
            duplex = ((ManagedSYMbol)mClient).Duplex;

            // if we believe the storage device is a duplex storage device and the ip2 was not filled in
            // get it from the physical array.  The alert here is in the case that the ip2 parameter was not 
            // filled in and the array is duplex then the ip2 is filled in automatically.  If the user wants 
            // to supress this automatic behavior and be able to use this storage as if it were simplex then
            // the ip2 parameter will need to be explicitly set with a value.  Otherwise the default array configuration
            // as duplex will be assumed.

            if (IPAddress2 == null)
            {
                if (duplex)
                {
                    // getIP2 will only be filled in for a duplex array
                    IPAddress2 = ((ManagedSYMbol)mClient).IPAddress2;
                }
            }
            
            // Now check to see if the controllers the user gave are actually in the same array
            if (success && duplex != false)
            {
                string otherip = IPAddress2;

                // handle the case that the user setup the credential list with ip addresses 
                // in the opposite order they they are normally configured because they configured 
                // the storage over the network.

                if (mClient.IPAddress.Equals(IPAddress2))
                {
                    otherip = IPAddress1;
                }

                // Rejects a pair whose controllers belong to different arrays before a credential
                // is saved for them.
                bool duplexCheck = ((ManagedSYMbol)mClient).ValidateControllerMatch(otherip);
                if (!duplexCheck)
                {
                    string errString = String.Format("Unsupported controller board or controller at {0} is not in the same system as controller at {1}.", IPAddress1, IPAddress2);
                    m_Log.LogError("Validate", TraceStatus.Failure, errString);
                    m_Trace.LogError("Validate", TraceStatus.Failure, errString);
                    ErrorRecord exception = new ErrorRecord(new CredentialCmdletException(),
                        errString,
                        ErrorCategory.WriteError,
                        this
                    );

                    ThrowTerminatingError(exception);
                }
            }
            else if (!success)
            {
                m_Log.LogError("Create", TraceStatus.Failure, String.Format("Failed to connect to the {0} at: {1}",Strings.STORAGE_ARRAY_LOWER, IPAddress1));
                m_Trace.LogError("Create", TraceStatus.Failure, "Failed to connect to the " + Strings.STORAGE_ARRAY_LOWER);
                throw new ManagedSYMbolException(String.Format("Unable to connect to controllers at {0}", m_IPList.ToArray()));
            }

            // The file is keyed by the WWN read from the array, not by anything the user typed.
            ArrayCredential cred = new ArrayCredential{
                IP1 = this.IPAddress1,
                IP2 = this.IPAddress2,
                User = this.User,
                Port = this.Port,
                Password = this.Password,
                WWN = m_WWN
            };

            try
            {
                
                ArrayCredentialPersistence.PersistArrayCredential(cred);
            }
            catch (ArrayCredentialPersistenceException expsc)
            {
                // Every persistence failure is terminating. An existing file for this WWN is never
                // overwritten.
                switch (expsc.Type)
                {
                    case (ArrayCredentialPersistenceException.ExceptionType.CredentialFileExists):
                        m_Log.LogError("Create", TraceStatus.Failure, "Connection descriptor file : " + expsc.Path + " already exists");
                        m_Trace.LogError("Create", TraceStatus.Failure, "Connection descriptor file : " + expsc.Path + " already exists");
                        // Throw this exception because there is an error on this host. do not want to conceal the error
                        ErrorRecord exists = new ErrorRecord(
                            new CredentialCmdletException(),
                            "Storage connection descriptor already exists.",
                            ErrorCategory.WriteError,
                            this
                        );
                        ThrowTerminatingError(exists);
                        break;
                    case (ArrayCredentialPersistenceException.ExceptionType.XmlSerializerError):
                        m_Log.LogError("Create", TraceStatus.Failure, "Cannot serialize credential file: " + expsc.Path + "\nCheck read-only directory.\nCheck if file exists.");
                        m_Trace.LogError("Create", TraceStatus.Failure, "Serialization error: " + expsc.Message + "\n\n" + expsc.StackTrace);
                        ErrorRecord ioError = new ErrorRecord(
                            new CredentialCmdletException(),
                            expsc.Message,
                            ErrorCategory.WriteError,
                            this
                        );
                        ThrowTerminatingError(ioError);
                        break;
                    default:
                        // Unkown error, ThrowTerminatingError
                        ErrorRecord unknownError = new ErrorRecord(
                            new CredentialCmdletException(),
                            expsc.Message,
                            ErrorCategory.WriteError,
                            this
                        );
                        ThrowTerminatingError(unknownError);
                        break;
                }
            }
            catch (System.Exception e)
            {
                ErrorRecord unknownError = new ErrorRecord(
                            new CredentialCmdletException(),
                            "Unknown exception : " + e.Message, 
                            ErrorCategory.WriteError,
                            this
                        );
                ThrowTerminatingError(unknownError);
            }

            // Successfully created the connection credential - now want the user to be able to remember the association
            // with the array the credential goes with, use the WWN.  We want them to be able to use the command line to connect
            // intuitively without having to go through a lot of hoops to lookup the WWN of the array to use the command line
            m_Trace.LogInformation("Create", TraceStatus.Success, "New credential created for " + IPAddress1);
            m_Log.LogInformation("Create", TraceStatus.Success, "New credential created for " + IPAddress1);
        }
    }
}
