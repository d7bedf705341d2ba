/*
 * Base for cmdlets that act on storage arrays. It supplies the mandatory Credentials parameter,
 * which can come from the pipeline by value or by property name, and a protected client field that
 * subclasses fill while processing each credential.
 */
using System.Collections.Generic;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using System.Management.Automation;

namespace PowerShellLibrary.Commands
{
    public abstract class ArrayCmdletBase : CmdletBase
    {
        private List<ArrayCredential> credentials;

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 0,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = true,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true
        , HelpMessage="A list of array credentials and identification to use")
        ]
        public List<ArrayCredential> Credentials
        {
            get { return credentials; }
            set { credentials = value; }
        }
        
        /// <summary>
        /// Subclasses set this themselves for each credential; GetDriveCmd passes it as the target
        /// object of its error records.
        /// </summary>
        protected ArrayClient m_ArrayClient;
    }
}
