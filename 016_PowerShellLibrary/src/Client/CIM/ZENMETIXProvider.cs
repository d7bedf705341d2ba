using System;

namespace PowerShellLibrary.Client.CIM
{
    public abstract class ZENMETIXProvider
    {
        public enum Protocol
        {
            http,
            https
        }

        public ZENMETIXProvider(Protocol p, string host)
        {
            HostName = host;
            if (p == Protocol.http)
            {
                ProtocolString = "http://";
            }
            else if (p == Protocol.@https)
            {
                ProtocolString = "https://";
            }
            else
            {
                // Both named enum values are handled above, so this is reached only when an
                // integer outside them is cast to Protocol.
                throw new FormatException("Protocol must be http or https");
            }
        }

        public string VendorNamespace { get; set; }
        public string InteropNamespace { get; set; }
        public string ProtocolString { get; set; }
        public string HostName { get; set; }

        public abstract string GetVendorURL();
        public abstract string GetInteropURL();
    }

    class DPLProvider : ZENMETIXProvider
    {
        public DPLProvider(Protocol protocol, string host)
            : base(protocol, host)
        {
            VendorNamespace = @"root/lsiarray13";
            InteropNamespace = @"/interop";
        }

        public override string GetVendorURL()
        {
            return ProtocolString + HostName + @"/" + VendorNamespace;
        }

        public override string GetInteropURL()
        {
            return ProtocolString + HostName + InteropNamespace;
        }

    }
}
