using System.Security.Cryptography;
using PLC=PowerShellLibrary.Client;
using PowerShellLibrary.Client.CIM;

namespace PowerShellLibrary.Client.CIM 
{
	/// <summary>
	/// DPL CIM provider
	/// </summary>
	internal class DPLProvider : ZENMETIXProvider {

		/// <summary>
		/// Sets the vendor and interop namespaces.
		/// </summary>
		/// <param name="protocol"></param>
		/// <param name="host"></param>
		public DPLProvider(ZENMETIXProvider.Protocol protocol, string host)
			: base(protocol, host) {

			// The vendor URL puts a "/" before this name, so it carries no leading slash.
			VendorNamespace = "root/lsiarray13";

			InteropNamespace = "/interop";
		}

		public override string GetVendorURL() {
			return ProtocolString + HostName + "/" + VendorNamespace;
		}
		public override string GetInteropURL() {
			return ProtocolString + HostName + InteropNamespace;
		}

	}
}
