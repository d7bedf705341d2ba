using System;
using PowerShellLibrary.Resources;
using PLC=PowerShellLibrary.Commands;
using STL=StorageTypeLibrary;
using STLIB=StorageTypeLibrary.Type;
using IO = StorageTypeLibrary.Utility;
using StorageTypeLibrary.Type;
using StorageTypeLibrary.Units;

namespace PowerShellLibrary.Client.Factory
{
	/// <summary>
	/// Factory returns to the client completely setup program objects
	/// It hides the implementation fron the user
	/// </summary>
	public class TypeFactory
	{
        /// <summary>
        /// This is static, so one plug-in factory is shared by all TypeFactory instances in the
        /// AppDomain.
        /// </summary>
        private static STL.Utility.ITypeFactory _ComponentFactory;
        public static STL.Utility.ITypeFactory ComponentFactory
        {
            get
            {
                if (_ComponentFactory == null)
                {
                    // The factory is created by assembly name and type name through remoting
                    // activation, and Unwrap returns the object. A missing plug-in assembly or a
                    // missing class shows up here on the first access. This check is not locked,
                    // so two threads that start at once may each create a factory.
                    _ComponentFactory = (STL.Utility.ITypeFactory)Activator.CreateInstance(PrivateStrings.PLUGIN_STORAGETYPELIBRARY_ASSEMBLY, PrivateStrings.PLUGIN_STORAGETYPELIBRARY_FACTORY_CLASS).Unwrap();
                }

                return _ComponentFactory;
            }
        }

		/// <summary>
		/// Create a discoverer
		/// </summary>
        /// <returns>A discoverer</returns>
		public STL.Discovery.IDiscovery Discoverer()
		{
			// Every method below hands off to the shared plug-in factory and adds no logic of its
			// own.
			return ComponentFactory.Discoverer();
		}

		/// <summary>
		/// Build a StorageSystemClient given a credential
		/// </summary>
		/// <param name="cred"></param>
		/// <returns></returns>
		public STL.Client.IStorageSystemClient ArrayClient(STL.Credential.IStorageSystemCredential cred)
		{
			return ComponentFactory.ArrayClient(cred);
		}

		/// <summary>
		/// Return a new Credential object
		/// </summary>
		/// <returns></returns>
		public STL.Credential.IStorageSystemCredential NewCredential()
		{
			return ComponentFactory.NewCredential();
		}

		/// <summary>
		/// Return a Credential Persister
		/// </summary>
		/// <returns></returns>
		public STL.Credential.ICredentialPersister CredentialPersister()
		{
			return ComponentFactory.CredentialPersister();
		}

	}
}
