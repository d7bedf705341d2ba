/*
 * Implements ITypeFactory by handing out this library's concrete client, credential persister,
 * discoverer and credential objects. Only the client needs work: the credential's one or two IP
 * strings become parsed addresses, which are passed with the port and password to
 * SYMbolClient.GetClient.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Logger;
using ManagedSYMbol.Client;
using ManagedSYMbol.Discovery;
using StorageTypeLibrary.Client;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Discovery;
using StorageTypeLibrary.Utility;

namespace ManagedSYMbol.Utility {
    public class TypeFactory : ITypeFactory {
        private ILogger Logger = GeneralEventLogger.getDefaultLogger();

        #region ITypeFactory Members

        public IStorageSystemClient ArrayClient(IStorageSystemCredential cred) {
            return SYMbolClient.GetClient(CredentialToIPList(cred), (int) cred.Port, cred.Password);
        }

        public ICredentialPersister CredentialPersister() {
            return new ArrayCredentialPersistence();
        }

        public IDiscovery Discoverer() {
            return new Discovery.Discovery();
        }

        public IStorageSystemCredential NewCredential() {
            return new ArrayCredential();
        }

        #endregion

        /// <summary>
        /// Blank IP fields are skipped, so the list holds zero, one or two addresses in IP1, IP2
        /// order. A malformed address is logged with both raw strings and rethrown unchanged.
        /// </summary>
        private List<IPAddress> CredentialToIPList(IStorageSystemCredential cred) {
            try {
                var ipList = new List<IPAddress>();

                if (!string.IsNullOrEmpty(cred.IP1)) {
                    ipList.Add(IPAddress.Parse(cred.IP1));
                }

                if (!string.IsNullOrEmpty(cred.IP2)) {
                    ipList.Add(IPAddress.Parse(cred.IP2));
                }

                return ipList;
            } catch (FormatException ex) {
                Logger.Error("Error parsing an IP address of either \"{0}\" or \"{1}\" : {2}", cred.IP1, cred.IP2, ex.Message);
                throw;
            }
        }
    }
}
