/*
 * Builds storage-system credentials from controller IP addresses and a device password. The
 * single-IP helpers funnel into GetCredentialForIps, which fills a CredentialManager and lets it
 * create the credential; GetCredList wraps one credential in a list.
 */
namespace StorageExplorerServer
{
    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;

    using Storage.Terms.Resources;
    using PowerShellLibrary.Client.Factory;
    using PowerShellLibrary.Commands.Credential;
    using StorageTypeLibrary.Units;
    using StorageTypeLibrary.Type;
    using StorageTypeLibrary.Credential;
    using StorageTypeLibrary.Client;


    using Exceptions;
    using Utility;
    using Logger;
    using StorageExplorerServer.ArrayProcessors;
    using StorageExplorerServer.Resources;

public class ArrayProcessing
	{
        #region Private Data
        private static readonly ILogger Logger = EnvironmentSettings.ServerLogger;
        #endregion

        #region CLARiiON

        public static IStorageSystemCredential GetCredential(string desiredCtlrIP)
        {
            // Passes string.Empty as the device password.
            return GetCredentialForIp(desiredCtlrIP, string.Empty);
        }


        public static IStorageSystemCredential GetCredentialForIp(string desiredIpAddr, string devicePw)
        {
            // Passes null for the second controller address.
            return GetCredentialForIps(desiredIpAddr, null, devicePw);
        }
        public static IStorageSystemCredential GetCredentialForIps(string ipAddr1, string ipAddr2, string devicePw)
        {
            try
            {
                CredentialManager credMgr = new CredentialManager { IPAddress1 = ipAddr1, IPAddress2 = ipAddr2, Password = devicePw };
                return credMgr.CreateCredential();
            }

            catch (Exception ex)
            {
                // Any failure is logged at verbose level, then rethrown as a
                // StorageExplorerServerException with the resource message and the original
                // exception as its inner exception, so callers see one exception type.
                Logger.Verbose("ERROR:  Caught exception in ArrayProcessing::GetCredentialForIps():" + ex);
                throw new StorageExplorerServerException(Storage.Terms.Properties.Resources.ERROR_CREDNTL_RETRIEVING, ex);
            }
        }

        public static List<IStorageSystemCredential> GetCredList(string desiredCtlrIP, IStorageSystemCredential credential)
        {
            // A credential supplied by the caller is used as is; desiredCtlrIP is consulted only
            // when it is null.
            if (credential == null)
                credential = GetCredential(desiredCtlrIP);
            List<IStorageSystemCredential> credList = new List<IStorageSystemCredential>() { credential };
            return credList;
        }

        #endregion
    }
}
