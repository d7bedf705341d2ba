namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// Supplies a call's credential: a placeholder of the final length before the message is
    /// encoded, then the credential computed over the encoded message.
    /// </summary>
    public interface RPCAuthGenerator
    {
        RPCOpaqueAuth getInitialAuthData();

        RPCOpaqueAuth getFinalAuthData(RPCOpaqueAuth initial, XDRMessageIOV message);
    }

    /// <summary>
    /// AUTH_NONE: flavour 0, empty body.
    /// </summary>
    public class RPCNullAuthGenerator : RPCAuthGenerator
    {
        public virtual RPCOpaqueAuth getInitialAuthData()
        {
            return new RPCOpaqueAuth();
        }

        public virtual RPCOpaqueAuth getFinalAuthData(RPCOpaqueAuth initial, XDRMessageIOV message)
        {
            return initial;
        }
    }

    public interface RPCClientListener
    {
        void transactionCompleted(RPCClientGeneric client, int procedure, byte[] argument, byte[] reply);
    }

    /// <summary>
    /// An RPC that failed in the protocol: the message names the failure.
    /// </summary>
    public class RPCError : java.lang.Exception
    {
        public RPCError(string message) : base(message)
        {
        }
    }

    internal static class RPCDebug
    {
        internal static void dumpIOV(int component, XDRMessageIOV message)
        {
            byte[] bytes = new byte[message.getMessageSize()];
            System.Array.Copy(message.getContiguousBuffer(), bytes, bytes.Length);
            devmgr.trace.Trace.println(component, devmgr.trace.Trace.bytesToString(bytes));
        }
    }
}
