using System;
using System.Management.Automation;
using STL = StorageTypeLibrary;
using PowerShellLibrary.Client.Factory;
using PowerShellLibrary.Resources;
using System.IO;


namespace PowerShellLibrary.Commands.Credential
{
    /// <summary>
    /// This class serves as the base for all Credential related Cmdlets.
    /// </summary>
    /// <remarks>
    /// This class is primarily just used to provide common credential file I/O methods.
    /// </remarks>
    public abstract class CredentialBaseCmdlet : CmdletBase
    {
        /// <summary>
        /// Directory to store temporary credential files.  Supports unit testing of the 
        /// credential cmdlets
        /// </summary>
        public static string TMP_DIR = Path.GetTempPath();

        /// <summary>
        /// Default CTOR
        /// </summary>
        protected CredentialBaseCmdlet() { }
    }

    /// <summary>
    /// Removes a specific, or all credential(s) on this host.
    /// </summary>
    /// <remarks>
    /// The result of this Cmdlet is a physical change to the underlying health monitor serialization files.
    /// 
    /// To delete a specific credential file, one must use the -WWN parameter with the wwn of the array for which the credential should be removed.
    /// To remove all credential files on the host, one can specify the -All flag, and all credential files will be removed from the load directory.
    /// 
    /// This Cmdlet will not remove any credential files that it is unable to physically parse.
    /// </remarks>
    [Cmdlet(VerbsCommon.Remove, "SDCredential", DefaultParameterSetName = "CredentialParameterSet", SupportsShouldProcess = true, ConfirmImpact = ConfirmImpact.High)]
    public class RemoveCredential : CredentialBaseCmdlet
    {
        private bool RemoveThemAll;

        /// <summary>
        /// The wwn for the credential to remove.
        /// </summary>
        /// <value>A World Wide Name of a connection</value>
        /// <remarks>
        /// Used in windows format with dashes.
        /// </remarks>
        [Parameter(Position = 0, ParameterSetName = "CredentialParameterSet", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The world wide name for this connection credential")]
        [ValidateNotNullOrEmpty]
        public System.Collections.Generic.List<string> WWN { get; set; }

        /// <summary>
        /// Removes all credentials on this host.
        /// </summary>
        /// <value>void</value>
        [Parameter(ParameterSetName = "AllParameterSet", Mandatory = true, HelpMessage = "Return all credentials on this host.")]
        public SwitchParameter All { get { return RemoveThemAll; } set { RemoveThemAll = value; } }

        /// <summary>
        /// Disables any confirmation dialog.
        /// </summary>
        [Parameter(Mandatory = false, HelpMessage = "Do not prompt before deleting connection credentials")]
        public SwitchParameter Force { get; set; }

        /// <summary>
        /// Cmdlet entry point, removes the credential files selected by the provided paramters.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Cmdlet contains credential file serialization functionality.  Reused by many Cmdlets.
            STL.Credential.ICredentialPersister persister = new TypeFactory().CredentialPersister();

            // All and WWN sit in separate parameter sets, so only one branch gets its input.
            if (RemoveThemAll)
            {
                // All the credentials....
                System.Collections.Generic.List<STL.Credential.IStorageSystemCredential> returnDevices = persister.RetrieveAllCredentials();

                // Try to delete - catching errors.
                foreach (STL.Credential.IStorageSystemCredential scred in returnDevices)
                {
                    // Each deletion catches its own errors, so one failure does not stop the
                    // others.
                    DeleteCredential(persister, scred.WWN);
                }
            }
            else
            {
                foreach (string wwn in WWN)
                {
                    DeleteCredential(persister, wwn);
                }
            }
        }

        /// <summary>
        /// A missing file is reported as a not-found error. Any other failure is logged and then
        /// written as a non-terminating error, and the loop goes on.
        /// </summary>
        private void DeleteCredential(STL.Credential.ICredentialPersister persister, string WWN)
        {
            if (!Force && !ShouldProcess(WWN, "Remove credential"))
            {
                return;
            }
            try
            {
                persister.DePersistCredential(WWN);
                m_Log.LogDebug("Delete", Logger.TraceFile.TraceStatus.OK, "Force - deleted credential: " + WWN);
            }
            catch (STL.Credential.PersistCredentialException persistExc)
            {
                ErrorRecord errOut = null;
                switch (persistExc.Type)
                {
                    // Not sure if it's an error to not be able to delete one that doesn't exist, PS may treat this differently.
                    case STL.Credential.PersistCredentialException.ExceptionType.FILE_NOT_FOUND:
                        errOut = new ErrorRecord(new FileNotFoundException()
                            , "Credential does not exists.", ErrorCategory.WriteError, this);
                        WriteError(errOut);
                        break;
                    default:
                        string exMesg = "Path: to " + WWN +
                        "\nCheck directory and file permissions.\nCheck legth of directory name";

                        ProcessException(persistExc, "Delete", exMesg);

                        errOut = new ErrorRecord(persistExc, "An error occured removing the credential file.", ErrorCategory.WriteError, this);
                        WriteError(errOut);
                        break;
                }
            }
            catch (Exception e)
            {
                ErrorRecord errOut = null;
                string exMesg = "Path: to " + WWN +
                        "\nCheck directory and file permissions.\nCheck legth of directory name";

                this.ProcessException(e, "Delete", exMesg);
                errOut = new ErrorRecord(e, "An error occured removing the credential file.", ErrorCategory.WriteError, this);
                WriteError(errOut);
            }
        }
    }
}
