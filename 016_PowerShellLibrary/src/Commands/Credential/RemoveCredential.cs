/*
 * Implements Remove-SDCredential. It deletes credential files from the credential directory:
 * either the file for each WWN given, or, when All is set, every file with the credential
 * extension. Each path goes through DeleteCredential, which writes a non-terminating error for a
 * missing file or a failed delete, so one bad entry does not stop the rest. Unless Force is set,
 * each delete is confirmed through ShouldProcess; with high confirm impact, PowerShell prompts
 * under the default confirm preference.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using Logger.TraceFile;
using StorageTypeLibrary.Utility;
using ResourceLib;

namespace PowerShellLibrary.Commands.Credential
{
    /// <summary>
    /// This class is used to support PowerShell command-let Remove-SDCredential method.
    /// This command-let deletes a credential file used to connect to a storage device, by WWN or all storage connection files
    /// Requires that the value not be empty.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "SDCredential",
    DefaultParameterSetName = "CredentialParameterSet",
    SupportsShouldProcess = true,
    ConfirmImpact = ConfirmImpact.High)]
    public class RemoveCredential : CredentialBaseCmdlet
    {
        /// <summary>
        /// Backs the All switch; because WWN and All sit in different parameter sets, one call
        /// binds only one of them.
        /// </summary>
        private bool RemoveThemAll;
        
        [
        ValidateNotNullOrEmpty(),
        Parameter(
            Position = 0,
            ParameterSetName = "CredentialParameterSet",
            Mandatory = true,
            ValueFromPipeline = true,
            ValueFromPipelineByPropertyName = true,
            HelpMessage="The world wide name for this connection credential")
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
                return this.RemoveThemAll;
            }
            
            set
            {
                this.RemoveThemAll = value;
            }
        }

        /// <summary>
        /// Has no parameter set name, so it belongs to every set and combines with either WWN or
        /// All.
        /// </summary>
        [
        Parameter(
            Mandatory = false,
            HelpMessage="Do not prompt before deleting connection credentials")
        ]
        public SwitchParameter Force { get; set; }

        protected override void ProcessRecord()
        {
            // Paths below are joined by plain concatenation; e.g. directory D\ and WWN W give D\W
            // followed by the extension.
            string connectionDirectory = ArrayCredentialPersistence.CredentialDirectory();
            if(RemoveThemAll){
                // retrieve the list of credentials in storage.
                string[] credentialPaths = System.IO.Directory.GetFiles(connectionDirectory, "*" + RegistryUtility.EXT);
                // Only files matching the extension pattern are deleted; a directory with none
                // gives an empty array and nothing is written.
                foreach (string path in credentialPaths) {
                    DeleteCredential(path);
                }
            }
            else{
                foreach (string wwn in WWN) 
                {
                    // The WWN is used exactly as typed, so it must match the file name character
                    // for character.
                    string path = connectionDirectory + wwn + RegistryUtility.EXT;
                    DeleteCredential(path);
                }
            }
        }

        private void DeleteCredential(string path)
        {
            // A missing file is reported as a non-terminating error rather than skipped silently.
            if (System.IO.File.Exists(path))
            {
                // Without Force, ShouldProcess returns false when the user declines or under
                // -WhatIf, and the file is left in place with no error.
                try
                {
                    // force flag was passed, do not prompt
                    if (Force.ToBool())
                    {
                        System.IO.File.Delete(path);
                        m_Log.LogInformation("Delete", TraceStatus.Success, "Force - deleted credential: " + path);
                    }
                    else if (ShouldProcess(path))
                    {
                        System.IO.File.Delete(path);
                        m_Log.LogInformation("Delete", TraceStatus.Success, "Deleted credential: " + path);
                    }
                }
                catch (System.Exception e)
                {
                    string stuffToTry = "Path: " + path + "\nCheck directory and file permissions.\nCheck legth of directory name";
                    // Sends the hint to the log and the full exception to the trace before the
                    // error is reported to the pipeline.
                    ProcessException(e, "Delete", stuffToTry);
                    ErrorRecord errRecord2 = new ErrorRecord(e,
                        "An error occured removing the credential file.",
                        ErrorCategory.WriteError,
                        this
                    );
                    WriteError(errRecord2);
                    
                }

            }
            else
            {
                ErrorRecord notExists = new ErrorRecord(new System.IO.FileNotFoundException(),
                    "Credential does not exists.",
                    ErrorCategory.WriteError,
                    this
                );
                WriteError(notExists);
            }
        }
    }
}
