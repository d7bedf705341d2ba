using System;
using System.Collections.Generic;
using System.Reflection;
using System.Management.Automation;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Credential;
using Logger.EventLog;
using Logger.TraceFile;
using StorageTypeLibrary.Utility;
using ResourceLib;

namespace PowerShellLibrary.Commands.Credential
{
    /// <summary>Cmdlet classs for obtaining Array Credentials.</summary>
    [Cmdlet(VerbsCommon.Get, "SDCredential",
    DefaultParameterSetName = "CredentialParameterSet")]
    public class GetCredential : CredentialBaseCmdlet
    {
        /// <summary>
        /// Backing field for the All switch. It selects listing of every persisted credential
        /// instead of the named WWNs.
        /// </summary>
        bool GetThemAll;

        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 0,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = true,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The wwn for this connection credential")
        ]
        public List<string> WWN { get; set; }

        [
        Parameter(
            ParameterSetName = "AllParameterSet",
            Mandatory = true,
            HelpMessage="Return all credentials on this host.")
        ]
        public SwitchParameter All
        {
            get
            {
                return this.GetThemAll;
            }

            set
            {
                this.GetThemAll = value;
            }
        }
        
        /// <summary>
        /// Cmdlet Function standard method.  This is the main program for this class.
        /// </summary>
        protected override void ProcessRecord()
        {
            // Need to add an event handler to handle when
            // the type loader is unable to find a dll - in this case will be for the
            // deserialization of a class that implements ICredential.  In this case,
            // the implemenation of this cmdlet library will used this default dll - Storage.Type.Library.dll
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(MyResolveEventHandler);
            // In All mode one exception while listing the paths ends the listing with a single
            // generic error. Per-file read failures are handled inside WriteCredential and do not
            // stop the loop.
            if (GetThemAll)
            {
                // Not going to worry about locks, other people could be changing things
                // while this is executing.  Let the requesting user figure out what to do in the event
                // a credential file gets deleted during this operation.
                try
                {
                    // get all the credential file paths
                    string[] paths = ArrayCredentialPersistence.GetPersistedCredentialPaths();
                    // Guards the loop. An empty directory writes nothing and raises no error.
                    if (paths.Length >= 1)
                        foreach (string fp in paths)
                        {
                            WriteCredential(fp);
                        }
                }
                catch (System.Exception e)
                {
                    string stuffToTry = "Check directory permissions.  Check existence of connection credential file";
                    ProcessException(e, "Read", stuffToTry);
                    ErrorRecord err4 = new ErrorRecord(new CredentialCmdletException(),
                        "Error deserializing connection credential.",
                        ErrorCategory.ReadError,
                        this
                    );
                    WriteError(err4);
                }
            }
            else
            {
                foreach (string wwn in WWN)
                {
                    // Spaces are stripped so WWNs pasted in grouped form still match the file
                    // name.
                    string cleanwwn = wwn.Replace(" ", "");
                    string path = ArrayCredentialPersistence.CredentialDirectory() + cleanwwn + RegistryUtility.EXT;
                    WriteCredential(path);
                }
            }
        }
        
        /// <summary>
        /// Reads and outputs one credential. Every failure becomes a non-terminating error, so
        /// nothing is written for that path and the caller's loop continues.
        /// </summary>
        private void WriteCredential(string path)
        {
            ArrayCredential cred = null;
            try
            {
                // this will deserialize the object in the file if it exists.
                cred = ArrayCredentialPersistence.RetrieveArrayCredential(path);
            }
            catch (ArrayCredentialPersistenceException expsc)
            {
                ArrayCredentialPersistenceException.ExceptionType expscET = expsc.Type;
                // A missing file is reported as not found. Any other persistence failure is
                // treated as bad or mismatched serialized data.
                if (expscET == ArrayCredentialPersistenceException.ExceptionType.CredentialDoesNotExist)
                {
                    m_Log.LogError("Read", TraceStatus.Failure, "Credential does not exist: " + path);
                    ErrorRecord notExists = new ErrorRecord(new System.IO.FileNotFoundException(),
                        "Credential does not exists.",
                        ErrorCategory.WriteError,
                        this
                    );
                    WriteError(notExists);

                }
                else
                {

                    string stuffToTry = "File: " + path + "\nCheck file permissions.\nSupport: Mismatch between serialized object and class definition?";
                    ProcessException(expsc, "Read", stuffToTry);
                    ErrorRecord err4 = new ErrorRecord(expsc,
                        "Exception deserializing credential file.",
                        ErrorCategory.InvalidData,
                        this
                    );
                    WriteError(err4);
                }
            }
            catch (System.Exception exp)
            {
                string stuffToTry = "File: " + path + "\nCheck file permissions.\nSupport: Mismatch between serialized object and class definition?";
                ProcessException(exp, "Read", stuffToTry);
                ErrorRecord err4 = new ErrorRecord(exp,
                        "Exception deserializing credential file.",
                        ErrorCategory.InvalidData,
                        this
                );
                WriteError(err4);
            }
            if (cred != null)
                WriteObject(cred);
        }

        /// <summary>
        /// Only requests naming Storage.Type.Library are redirected. Returning null for anything
        /// else lets normal resolution fail as usual.
        /// </summary>
        private static Assembly MyResolveEventHandler(object sender, ResolveEventArgs args)
        {
            Assembly typeLibAssembly = null;
            String coreTypeLibraryName = "Storage.Type.Library";
            // if the cmdlet library tries to resolve the Storage.Type.Library dll then load it from the Integration Pack
            // this library is the only place that implementations of the the IArrayCredential interface will exist
            if (args.Name.IndexOf(coreTypeLibraryName) != -1)
            {
                // The DLL name is prefixed with the OEM abbreviation and loaded from the
                // integration pack directory read from the registry, with TMP_DIR as the fallback
                // argument.
                String coreTypeLib = Strings.OEM_ABBREVIATION + ".Storage.Type.Library.dll";
                String iPackDLLLoc = RegistryUtility.GetConnectionDirectory(RegistryUtility.REG_PATH,RegistryUtility.INTEGRATION_PACK_ROOT,TMP_DIR);
                typeLibAssembly = Assembly.LoadFrom(iPackDLLLoc + coreTypeLib);
            }
            return typeLibAssembly;
        }
    }

    public class CredentialCmdletException : System.Exception
    {
        public CredentialCmdletException() { }
    }
}
