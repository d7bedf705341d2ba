using devmgr.versioned.symbol;

namespace devmgr.sdksupport
{
    /// <summary>
    /// One way to reach an array's controller: the address answering for it, the array and the
    /// controller, as discoverControllers finds them.
    /// </summary>
    public class AccessibleControllerPath : java.lang.Object
    {
        private readonly java.net.InetAddress m_IPAddress;
        private readonly SAIdentifier m_SAIdentifier;
        private readonly ControllerRef m_ControllerRef;

        public AccessibleControllerPath(java.net.InetAddress ia, SAIdentifier sai, ControllerRef cr)
        {
            m_IPAddress = ia;
            m_SAIdentifier = sai;
            m_ControllerRef = cr;
        }

        public virtual java.net.InetAddress getIPAddress() { return m_IPAddress; }
        public virtual SAIdentifier getSAIdentifier() { return m_SAIdentifier; }
        public virtual ControllerRef getControllerRef() { return m_ControllerRef; }
    }
}
