using System;
using System.Security.Cryptography;
using PLC=PowerShellLibrary.Client;
using PowerShellLibrary.Client.CIM;

namespace PowerShellLibrary.Client.CIM 
{
	/// <summary>
	/// Associates a CIM provider with a WSMan interface.
	/// </summary>
	public abstract class ZENMETIXProvider
	{
		/// <summary>
		/// Sets the ProtocolString to http:// or https://
		/// Sets the HostName
		/// </summary>
		/// <param name="p"></param>
		/// <param name="host"></param>
		public ZENMETIXProvider(ZENMETIXProvider.Protocol p, string host)
		{
			HostName = host;

			// Any enum value other than http or https, such as one made by casting an integer, is
			// rejected here, so ProtocolString is always one of the two prefixes once construction
			// succeeds.
			if (p == ZENMETIXProvider.Protocol.http)
				ProtocolString = "http://";
			else if (p == ZENMETIXProvider.Protocol.https)
				ProtocolString = "https://";
			else
				throw new System.FormatException("Protocol must be http or https");
		}

		/// <summary>
		/// Subclasses build these from ProtocolString, HostName and their namespace properties.
		/// </summary>
		public abstract string GetVendorURL();
		public abstract string GetInteropURL();

		public string VendorNamespace {get;set;}
		public string InteropNamespace {get;set;}

		public string ProtocolString {get;set;}
		public string HostName {get;set;}
		public enum Protocol
		{
		    http,
		    https
		}


	}

	
}
