using PowerShellLibrary.Client.Factory;
using PowerShellLibrary.Resources;
using STL = StorageTypeLibrary;
using STLM = StorageTypeLibrary.Models;
using System;
using System.Management.Automation;
using System.Net;

namespace PowerShellLibrary.Command.Array
{
    /// <summary>
    /// Return an StorageArray object describing the array.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "StorageDevice", DefaultParameterSetName = "CredentialParameterSet")]
    public class GetStorageArrayCmd : PowerShellLibrary.Commands.ArrayCmdletBase
    {
        /// <remarks>
        /// Non-mandatory Raw means the SwitchParameter defaults to false.
        /// </remarks>
        [Parameter(Mandatory = false, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELP_MSG_STRGEDEVICE_RAW")]
        public SwitchParameter RawOutput { get; set; }

        protected override void ProcessRecord()
        {
            // Unlike other array cmdlets, this one makes and releases its own client for each
            // credential, so an unreachable array does not stop the output for the others.
            foreach (STL.Credential.IStorageSystemCredential credential in this.Credentials)
            {
                // Try connecting to the controller
                // The first or second connections in the credential should respond.
                Exception cstorException = null;
                STL.Client.IStorageSystemClient iarrayClient = null;
                try
                {
                    // Any failure to connect is kept and reported below. It is not raised.
                    iarrayClient = new TypeFactory().ArrayClient(credential);
                }
                catch (Exception e)
                {
                    cstorException = e;
                }

                // If the controller doesn't respond the command should still return
                STL.Type.IStorageSystem arrayToUse = null;
                if (iarrayClient == null)
                {
                    // When ArrayClient returned null without throwing, there is no exception
                    // message to use, so the generic resource text is used.
                    string msg = cstorException != null ? cstorException.Message : Storage.Terms.Properties.Resources.ERROR_NO_DETAIL_INFO;
                    this.m_Log.LogError(PublicStrings.OPERATION_CREATE_ARRAY_CLIENT, Logger.TraceFile.TraceStatus.Error, string.Format(Storage.Terms.Properties.Resources.ERROR_CONNECTION_TO_ARRAY_DETAIL, credential.IP1, credential.IP2, msg));

                    // Return new mostly empty UnreachableStorageSystem instead of NULL
                    arrayToUse = new STL.Type.UnreachableStorageSystem() { IP1 = parseIPString(credential.IP1), IP2 = parseIPString(credential.IP2), WWN = new STL.Units.WWN(credential.WWN) };
                }
                else
                {
                    arrayToUse = iarrayClient.StorageSystem;
                }

                // Returning an item to the pipeline
                object outObj = null;

                if (RawOutput.IsPresent)
                {
                    outObj = arrayToUse;
                }
                else
                {
                    outObj = new STLM.StorageSystemModel(arrayToUse);
                }

                WriteObject(outObj);

                // The client is released only after the output is written, because the model may
                // still read from the system.
                if (iarrayClient != null) iarrayClient.CleanUp();
            }
        }

        private IPAddress parseIPString(string ip)
        {
            // Any parse failure, including a null string, gives null.
            try { return IPAddress.Parse(ip); }
            catch { return null; }
        }
    }
}
