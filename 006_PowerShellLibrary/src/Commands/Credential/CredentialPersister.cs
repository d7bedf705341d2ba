/*
 * Defines the exception used by the credential cmdlets and Get-SDCredential. Get-SDCredential
 * reads serialized connection credentials through the persister supplied by TypeFactory, either
 * all of them or those named by WWN, and writes each to the pipeline. Read failures become
 * non-terminating errors whose category depends on whether the file was missing. An
 * assembly-resolve hook lets the storage type library load from the connection directory when
 * normal probing does not find it.
 */
using System;
using System.Management.Automation;
using System.IO;
using System.Collections.Generic;
using STL = StorageTypeLibrary;
using PowerShellLibrary.Resources;
using PowerShellLibrary.Client.Factory;
using System.Reflection;
using StorageTypeLibrary.Utility;
using Logger;
using Terms = Storage.Terms.Properties;

namespace PowerShellLibrary.Commands.Credential
{
    /// <summary>
    /// The exception class indicating a failure when processing a command from this library
    /// </summary>
    public class CredentialCmdletException : Exception
    {
        /// <summary>
        /// Parameterless CTOR
        /// </summary>
        public CredentialCmdletException()
            : base()
        {
        }

        /// <summary>
        /// "Standard" CTOR
        /// </summary>
        /// <param name="message"></param>
        public CredentialCmdletException(string message)
            : base(message)
        {
            
        }

        /// <summary>
        /// "Standard" CTOR
        /// </summary>
        /// <param name="message"></param>
        /// <param name="innerException"></param>
        public CredentialCmdletException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Loads the serialized credentials that match the given parameters.
    /// Credentials that cannot be read are reported as errors.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "SDCredential", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetCredential : CredentialBaseCmdlet
    {
        /// <summary>
        /// Backs the All switch; true selects the all-credentials branch, which ignores WWN.
        /// </summary>
        private bool GetThemAll;

        /// <summary>
        /// Credential to get
        /// </summary>
        [ValidateNotNullOrEmpty]
        [Parameter(Position = 0, ParameterSetName = "CredentialParameterSet", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessage = "The wwn for this connection credential")]
        public System.Collections.Generic.List<string> WWN { get; set; }

        /// <summary>
        /// Returns all credentials on this host
        /// </summary>
        [Parameter(ParameterSetName = "AllParameterSet", Mandatory = true, HelpMessage = "Return all credentials on this host.")]
        public SwitchParameter All { get { return GetThemAll; } set { GetThemAll = value; } }

        /// <summary>
        /// Cmdlet entry point, returns the credentials selected by the provided paramters.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Subscribed before the persister is created, so that assembly loads failing in the
            // calls below can be redirected; the subscription is added again on every
            // ProcessRecord call.
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            STL.Credential.ICredentialPersister persister = new TypeFactory().CredentialPersister();

            if (GetThemAll)
            {
                try
                {
                    // The whole list is read before anything is written, so a failure inside
                    // RetrieveAllCredentials produces no credentials at all.
                    List<STL.Credential.IStorageSystemCredential> returnDevices = persister.RetrieveAllCredentials();
                    foreach (STL.Credential.IStorageSystemCredential id in returnDevices)
                    {
                        WriteObject(id);
                    }
                }
                catch (STL.Credential.PersistCredentialException persistExc)
                {
                    this.handlePersistenceError(persistExc);
                }
                catch (Exception e)
                {
                    // Any other failure is logged with hints and reported as one generic ReadError
                    // that wraps a new CredentialCmdletException rather than the original
                    // exception.
                    String message = "Check directory permissions.  Check existence of connection credential file";

                    ProcessException(e, "Read", message);
                    ErrorRecord errOut = new ErrorRecord(new CredentialCmdletException(), "Error deserializing connection credential.", ErrorCategory.ReadError, this);
                    WriteError(errOut);
                }
            }

            // Which returns a credential that is read from the "Store"
            else
            {
                foreach (string wwn in WWN)
                {
                    // Each WWN has its own try, so a missing or unreadable credential is reported
                    // and the loop continues with the next; exceptions other than
                    // PersistCredentialException are not caught.
                    try
                    {
                        STL.Credential.IStorageSystemCredential returnDevice = persister.RetrieveCredential(wwn);
                        WriteObject(returnDevice);
                    }
                    catch (STL.Credential.PersistCredentialException persistExc)
                    {
                        this.handlePersistenceError(persistExc);
                    }
                }
            }
        }

        private void handlePersistenceError(STL.Credential.PersistCredentialException persistExc)
        {
            // A missing file is logged and reported with a FileNotFoundException; any other
            // persistence failure is traced with the exception message and reported as InvalidData
            // wrapping the original exception.
            switch (persistExc.Type)
            {
                case STL.Credential.PersistCredentialException.ExceptionType.FILE_NOT_FOUND:
                    this.m_Log.LogError("Read", Logger.TraceFile.TraceStatus.Error, "A Credential does not exist");
                    ErrorRecord err = new ErrorRecord(new FileNotFoundException(), "Credential does not exists.", ErrorCategory.WriteError, this);
                    WriteError(err);
                    break;
                default:
                    string exMesg = "File: \n" + "Check file permissions." +
                        "\nSupport: Mismatch between serialized object and class definition?\n" + string.Format("Actual exception: {0}", persistExc.Message);

                    ProcessException(persistExc, "Read", exMesg);
                    ErrorRecord errOut = new ErrorRecord(persistExc, string.Format("Exception deserializing credential file. {0}", persistExc.Message), ErrorCategory.InvalidData, this);
                    WriteError(errOut);
                    break;
            }
        }

        /// <summary>
        /// Load the Storage.Type.Library assembly from outside PSModulePath
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            Assembly MyAssembly = null;

            String shortAssemblyName = "Storage.Type.Library";
            // Requests for any other assembly get null, which leaves the runtime's normal load
            // failure in place.
            if (args.Name.IndexOf(shortAssemblyName) > -1)
            {
                // The directory and file name are joined by plain concatenation, so the directory
                // returned by GetConnectionDirectory must end with a path separator; TMP_DIR,
                // taken from Path.GetTempPath, does.
                String assemblyFilePath = Terms.Resources.VENDOR + ".Storage.Type.Library.dll";
                String dirPath = RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH,
                                                                        RegistryUtility.INTEGRATION_PACK_ROOT, TMP_DIR);
                MyAssembly = Assembly.LoadFrom(dirPath + assemblyFilePath);
            }

            return MyAssembly;
        }

        private static String NormalizeWWNForFileName(String WWN)
        {
            // Only spaces are removed, for example "AB CD EF" becomes "ABCDEF"; dashes and letter
            // case are left as they are.
            return WWN.Replace(" ", "");
        }
    }
}
