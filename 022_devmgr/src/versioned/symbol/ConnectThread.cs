using System;
using System.Threading;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// Opens a SYMbol connection to one controller address on a thread of its own, so the
    /// caller can give up after a time. A connection that completes after the caller gave up is
    /// closed.
    /// </summary>
    public class ConnectThread : java.lang.Thread
    {
        private readonly java.net.InetAddress m_Address;
        private readonly java.lang.Thread m_Requester;
        private readonly ManualResetEvent m_Done = new ManualResetEvent(false);
        private SYMbolAPIClientV1 m_Client;
        private bool m_Abandoned;

        public ConnectThread(java.net.InetAddress address, java.lang.Thread requester)
        {
            m_Address = address;
            m_Requester = requester;
        }

        public override void run()
        {
            SYMbolAPIClientV1 client = null;
            try
            {
                client = new SYMbolAPIClientV1(m_Address, SYMbolAPIConstants.__Fields.PORT, true);
            }
            catch (Exception e)
            {
                devmgr.trace.Trace.println(79, getName() + " could not connect to " + m_Address + " for " + m_Requester.getName() + ": " + e.Message);
            }
            lock (this)
            {
                if (m_Abandoned)
                {
                    client?.close();
                }
                else
                {
                    m_Client = client;
                }
            }
            m_Done.Set();
        }

        /// <summary>
        /// The connected client, or null when the connect failed or took longer than the
        /// timeout (milliseconds).
        /// </summary>
        public virtual SYMbolAPIClientV1 waitForConnection(long timeout)
        {
            m_Done.WaitOne(TimeSpan.FromMilliseconds(timeout));
            lock (this)
            {
                m_Abandoned = m_Client == null;
                return m_Client;
            }
        }
    }

    /// <summary>
    /// How long to wait for each procedure's reply, in seconds.
    /// </summary>
    public class ProcedureTimeout
    {
        public const int DEFAULT_TIMEOUT = 30;

        public virtual int getProcTimeout(int procedure)
        {
            return DEFAULT_TIMEOUT;
        }
    }

    /// <summary>
    /// An address a controller answers SYMbol calls on.
    /// </summary>
    public class SYMbolServerAddress
    {
        private readonly java.net.InetAddress m_Address;

        public SYMbolServerAddress(java.net.InetAddress address)
        {
            m_Address = address;
        }

        public virtual java.net.InetAddress getInetAddress()
        {
            return m_Address;
        }
    }
}
