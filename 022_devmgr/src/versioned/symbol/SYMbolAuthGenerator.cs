using System;
using System.Security.Cryptography;
using System.Text;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// The AUTH_SYMBOL credential: the array's identifier, the caller's address, the array's
    /// configuration generation and an HMAC-SHA1, keyed by the array password, over the whole
    /// call message as encoded with a zero digest.
    /// </summary>
    public class SYMbolAuthGenerator : RPCAuthGenerator
    {
        public const int DIGEST_BYTES = 20;

        private readonly java.net.InetAddress m_LocalAddress;
        private readonly SAIdentifier m_SaId;
        private long m_ConfigGeneration;
        private string m_Password = "";

        public SYMbolAuthGenerator(java.net.InetAddress localAddress, SAIdentifier saId)
        {
            m_LocalAddress = localAddress;
            m_SaId = saId;
        }

        public virtual void setConfigGeneration(long configGeneration)
        {
            m_ConfigGeneration = configGeneration;
        }

        public virtual void setPassword(string password)
        {
            m_Password = password ?? "";
        }

        public virtual RPCOpaqueAuth getInitialAuthData()
        {
            return credential(new byte[DIGEST_BYTES]);
        }

        public virtual RPCOpaqueAuth getFinalAuthData(RPCOpaqueAuth initial, XDRMessageIOV message)
        {
            return credential(digest(message, m_Password));
        }

        /// <summary>
        /// The digest of an encoded call whose credential digest is zero.
        /// </summary>
        public static byte[] digest(XDRMessageIOV message, string password)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(password ?? "")))
            {
                return hmac.ComputeHash(message.getContiguousBuffer(), 0, message.getMessageSize());
            }
        }

        private RPCOpaqueAuth credential(byte[] digest)
        {
            var body = new XDROutputStream();
            body.writeOpaque(m_SaId.getWorldWideName());
            body.writeOpaque(m_LocalAddress.getAddress());
            body.writeLong(m_ConfigGeneration);
            body.writeFixedOpaque(digest);
            var auth = new RPCOpaqueAuth();
            auth.getType().setValue(SYMbolAPIConstants.__Fields.AUTH_SYMBOL);
            auth.setInfo(body.getMessage().ToArray());
            return auth;
        }
    }
}
