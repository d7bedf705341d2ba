/*
 * Provides the shared plumbing for array cmdlets: the Credentials parameter, a cached list of
 * storage systems built by creating one client per credential, cleanup of the held client at the
 * end, and WWN parsing that reports bad input as a non-terminating error. Setting Credentials
 * clears the cached list, so the next StorageSystems access reconnects.
 */
using System;
using System.Collections.Generic;
using PLC = PowerShellLibrary.Client;
using PowerShellLibrary.Resources;
using PowerShellLibrary.Client.Factory;
using System.Management.Automation;
using STLM = StorageTypeLibrary.Models;
using STL = StorageTypeLibrary;
using Logger;

namespace PowerShellLibrary.Commands 
{
    /// <summary>
    /// Base class for cmdlets that work on storage arrays.
    /// </summary>
    public abstract class ArrayCmdletBase : CmdletBase
    {
        /// <summary>
        /// We base the client on the credential list....
        /// </summary>
        protected STL.Client.IStorageSystemClient m_ArrayClient=null;

        /// <summary>
        /// Handy reusable factory
        /// </summary>
        private TypeFactory _TypeFactory = null;

        /// <summary>
        /// Cache of reached storage systems; null means they have not been contacted yet, or a new
        /// Credentials value invalidated the cache.
        /// </summary>
        private List<StorageTypeLibrary.Type.IStorageSystem> _StorageSystems = null;

        private List<STL.Credential.IStorageSystemCredential> credentials;


        /// <summary>
        /// Typical parameter for Commands
        /// </summary>
        [Parameter(Position = 0, ParameterSetName = "CredentialParameterSet", Mandatory = true, ValueFromPipeline = true, ValueFromPipelineByPropertyName = true, HelpMessageBaseName = "PowerShellLibrary.Resources.PublicStrings", HelpMessageResourceId = "HELPMSG_CREDENTIALS")]
        [ValidateNotNullOrEmpty]
        public List<STL.Credential.IStorageSystemCredential> Credentials
        {
            get { return credentials; }
            set
            {
                credentials = value;
                // Clearing the cache here makes piped credential lists take effect: without it
                // every record would reuse the arrays contacted for the first one.
                _StorageSystems = null;
            }
        }

        protected TypeFactory TypeFactory
        {
            get
            {
                if (_TypeFactory == null)
                {
                    _TypeFactory = new TypeFactory();
                }

                return _TypeFactory;
            }
        }

        /// <summary>
        /// Manage list of arrays (better handle in a simple way).
        /// </summary>
        protected List<StorageTypeLibrary.Type.IStorageSystem> StorageSystems
        {
            get
            {
                if (_StorageSystems == null)
                {
                    // Arrays are contacted on first access and again after Credentials is set,
                    // as it is for each pipeline record.
                    _StorageSystems = contactStorageArrays();
                }

                return _StorageSystems;
            }
        }

        private List<StorageTypeLibrary.Type.IStorageSystem> contactStorageArrays()
        {
            List<StorageTypeLibrary.Type.IStorageSystem> arrayList = new List<STL.Type.IStorageSystem>();

            foreach (STL.Credential.IStorageSystemCredential credential in Credentials)
            {
                // Exceptions thrown by ArrayClient are not caught here; a null result is reported
                // as a non-terminating DeviceError and that credential is skipped.
                m_ArrayClient = new TypeFactory().ArrayClient(credential);

                if (m_ArrayClient == null)
                {
                    string msg = Storage.Terms.Properties.Resources.ERROR_ARRAY_CNXN_SUMMARY;
                    ErrorRecord emsg = new ErrorRecord(new PowerShellLibrary.Client.Exceptions.StorageSystemClientException(), msg, ErrorCategory.DeviceError, this);
                    Trace.Info(msg);
                    WriteError(emsg);
                }
                else
                {
                    // m_ArrayClient is overwritten on each pass, so after the loop it holds the
                    // client of the last credential that was tried.
                    arrayList.Add(m_ArrayClient.StorageSystem);
                }
            }

            return arrayList;
        }

        protected override void EndProcessing()
        {
            base.EndProcessing();
            // Flushes the trace through the base first, then cleans up the client left in
            // m_ArrayClient, if any.
            if (m_ArrayClient != null)
            {
                m_ArrayClient.CleanUp();
            }
        }

        /// <summary>
        /// Converts a WWN string. On a FormatException it logs the failure, writes a
        /// non-terminating error and returns null, so callers must check for null; other exceptions
        /// propagate.
        /// </summary>
        protected STL.Units.WWN wwnStringToWWN(string WWN)
        {
            STL.Units.WWN w = null;
            try
            {
                w = new STL.Units.WWN(WWN);
            }
            catch (FormatException fe)
            {
                string errMsg = string.Format(Storage.Terms.Properties.Resources.ERR_WWN_FORMAT, WWN);

                ErrorRecord e = new ErrorRecord(fe, errMsg, ErrorCategory.DeviceError, this);
                ProcessException(fe, errMsg);
                WriteError(e);
            }

            return w;
        }
    }
}
