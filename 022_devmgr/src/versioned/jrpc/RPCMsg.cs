/*
 * Encodes and decodes ONC RPC call and reply headers as nested XDR items, with each object writing
 * and reading its parts in wire order on one shared stream. Message, body, reply and the two reply
 * bodies each choose a branch from an enum they have just written or read, so set that enum before
 * encoding. Call headers, accepted replies, version ranges and auth blocks are XDRStruct
 * subclasses whose wire layout is their field order.
 */
namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// An ONC RPC message (RFC 5531): a call or a reply, as the client sends and checks it.
    /// </summary>
    public class RPCMsg : XDRType
    {
        /// <summary>
        /// Transaction id, the first four bytes of every message; decoding a reply overwrites
        /// whatever id was set for the call.
        /// </summary>
        private int m_Xid;
        /// <summary>
        /// Readonly and decoded in place, so one RPCMsg can be reused; parts a decode does not
        /// reach, such as the call body when a reply arrives, keep their earlier values.
        /// </summary>
        private readonly RPCMsgBody m_Body = new RPCMsgBody();

        public virtual int getXid() { return m_Xid; }
        public virtual void setXid(int xid) { m_Xid = xid; }
        public virtual RPCMsgBody getBody() { return m_Body; }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            // The id must precede the body: RFC 5531 puts xid first, and xdrDecode reads in the
            // same order.
            xdros.writeInt(m_Xid);
            m_Body.xdrEncode(xdros);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            m_Xid = xdris.readInt();
            m_Body.xdrDecode(xdris);
        }
    }

    /// <summary>
    /// Message type 0 (CALL) carries the call body, 1 (REPLY) the reply body.
    /// </summary>
    public class RPCMsgBody : XDRType
    {
        /// <summary>
        /// The branch tag; a new body holds 0, so it encodes as a call until it is set otherwise.
        /// </summary>
        private readonly XDREnum m_MsgType = new XDREnum();
        private readonly RPCCallMsg m_CallMsg = new RPCCallMsg();
        private readonly RPCReplyMsg m_ReplyMsg = new RPCReplyMsg();

        public virtual XDREnum getMsgType() { return m_MsgType; }
        public virtual RPCCallMsg getCallMsg() { return m_CallMsg; }
        public virtual RPCReplyMsg getReplyMsg() { return m_ReplyMsg; }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            m_MsgType.xdrEncode(xdros);
            // Only 0 selects the call; every other value, 1 or not, takes the reply branch, both
            // here and in xdrDecode.
            if (m_MsgType.getValue() == 0) m_CallMsg.xdrEncode(xdros);
            else m_ReplyMsg.xdrEncode(xdros);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            m_MsgType.xdrDecode(xdris);
            if (m_MsgType.getValue() == 0) m_CallMsg.xdrDecode(xdris);
            else m_ReplyMsg.xdrDecode(xdris);
        }
    }

    /// <summary>
    /// Field order is the wire order of a call header: m_RpcVersion, m_ProgramNo, m_VersionNo,
    /// m_Procedure, then credential and verifier.
    /// </summary>
    public class RPCCallMsg : XDRStruct
    {
        private int m_RpcVersion;
        private int m_ProgramNo;
        private int m_VersionNo;
        private int m_Procedure;
        /// <summary>
        /// A null passed to setCredential is still encoded, as a default auth block (flavour 0 and
        /// an empty body: two zero ints); decoding replaces this object with a new one.
        /// </summary>
        private RPCOpaqueAuth m_Credential = new RPCOpaqueAuth();
        private RPCOpaqueAuth m_Verifier = new RPCOpaqueAuth();

        public virtual int getRpcVersion() { return m_RpcVersion; }
        public virtual void setRpcVersion(int value) { m_RpcVersion = value; }
        public virtual int getProgramNo() { return m_ProgramNo; }
        public virtual void setProgramNo(int value) { m_ProgramNo = value; }
        public virtual int getVersionNo() { return m_VersionNo; }
        public virtual void setVersionNo(int value) { m_VersionNo = value; }
        public virtual int getProcedure() { return m_Procedure; }
        public virtual void setProcedure(int value) { m_Procedure = value; }
        public virtual RPCOpaqueAuth getCredential() { return m_Credential; }
        public virtual void setCredential(RPCOpaqueAuth value) { m_Credential = value; }
        public virtual RPCOpaqueAuth getVerifier() { return m_Verifier; }
        public virtual void setVerifier(RPCOpaqueAuth value) { m_Verifier = value; }
    }

    /// <summary>
    /// Reply status 0 (MSG_ACCEPTED) carries the accepted reply, 1 (MSG_DENIED) the rejection.
    /// </summary>
    public class RPCReplyMsg : XDRType
    {
        private readonly XDREnum m_Status = new XDREnum();
        private readonly RPCAcceptedReply m_AcceptedReply = new RPCAcceptedReply();
        private readonly RPCRejectedReply m_RejectedReply = new RPCRejectedReply();

        public virtual XDREnum getStatus() { return m_Status; }
        public virtual RPCAcceptedReply getAcceptedReply() { return m_AcceptedReply; }
        public virtual RPCRejectedReply getRejectedReply() { return m_RejectedReply; }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            m_Status.xdrEncode(xdros);
            if (m_Status.getValue() == 0) m_AcceptedReply.xdrEncode(xdros);
            else m_RejectedReply.xdrEncode(xdros);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            m_Status.xdrDecode(xdris);
            if (m_Status.getValue() == 0) m_AcceptedReply.xdrDecode(xdris);
            else m_RejectedReply.xdrDecode(xdris);
        }
    }

    public class RPCAcceptedReply : XDRStruct
    {
        private RPCOpaqueAuth m_Verifier = new RPCOpaqueAuth();
        /// <summary>
        /// XDRStruct.xdrDecode gives each field a newly created instance, so a reference taken from
        /// getBody() before a decode does not see the decoded status; call getBody() after it.
        /// </summary>
        private RPCAcceptedReplyBody m_Body = new RPCAcceptedReplyBody();

        public virtual RPCOpaqueAuth getVerifier() { return m_Verifier; }
        public virtual void setVerifier(RPCOpaqueAuth value) { m_Verifier = value; }
        public virtual RPCAcceptedReplyBody getBody() { return m_Body; }
    }

    /// <summary>
    /// An accept status (0 SUCCESS, 1 PROG_UNAVAIL, 2 PROG_MISMATCH, 3 PROC_UNAVAIL, 4 GARBAGE_ARGS).
    /// </summary>
    public class RPCAcceptedStatus : XDREnum
    {
    }

    /// <summary>
    /// The lowest and highest versions a server supports.
    /// </summary>
    public class RPCVersionRange : XDRStruct
    {
        /// <summary>
        /// Declared in one statement, low before high, which fixes their wire order: two ints.
        /// </summary>
        private int m_Low, m_High;

        public virtual int getLow() { return m_Low; }
        public virtual void setLow(int value) { m_Low = value; }
        public virtual int getHigh() { return m_High; }
        public virtual void setHigh(int value) { m_High = value; }
    }

    /// <summary>
    /// Accept status 0 is SUCCESS (the results follow the reply); 2, PROG_MISMATCH, carries the
    /// lowest and highest versions supported.
    /// </summary>
    public class RPCAcceptedReplyBody : XDRType
    {
        /// <summary>
        /// A new body's status is 0, so encoding it writes only that int.
        /// </summary>
        private readonly XDREnum m_Status = new XDREnum();
        private readonly RPCVersionRange m_Versions = new RPCVersionRange();

        public virtual XDREnum getStatus() { return m_Status; }
        public virtual RPCVersionRange getVersions() { return m_Versions; }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            m_Status.xdrEncode(xdros);
            // Only PROG_MISMATCH (2) carries more: a server of versions 2 to 3 gives the ints 2,
            // 2, 3. Anything after the status, such as SUCCESS results, stays unread on the
            // stream.
            if (m_Status.getValue() == 2) m_Versions.xdrEncode(xdros);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            m_Status.xdrDecode(xdris);
            if (m_Status.getValue() == 2) m_Versions.xdrDecode(xdris);
        }
    }

    /// <summary>
    /// Reject status 0 is RPC_MISMATCH (lowest and highest versions), 1 AUTH_ERROR (its reason).
    /// </summary>
    public class RPCRejectedReply : XDRType
    {
        private readonly XDREnum m_Status = new XDREnum();
        /// <summary>
        /// m_Low and m_High are filled only by RPC_MISMATCH, and m_AuthStatus only by the other
        /// branch; a decode leaves the fields it skips as they were.
        /// </summary>
        private int m_Low, m_High, m_AuthStatus;

        public virtual XDREnum getStatus() { return m_Status; }
        public virtual int getAuthStatus() { return m_AuthStatus; }
        public virtual void setAuthStatus(int value) { m_AuthStatus = value; }

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            m_Status.xdrEncode(xdros);
            // Status 0 takes two ints; any other value takes one, e.g. AUTH_ERROR 1 followed by
            // its reason.
            if (m_Status.getValue() == 0) { xdros.writeInt(m_Low); xdros.writeInt(m_High); }
            else xdros.writeInt(m_AuthStatus);
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            m_Status.xdrDecode(xdris);
            if (m_Status.getValue() == 0) { m_Low = xdris.readInt(); m_High = xdris.readInt(); }
            else m_AuthStatus = xdris.readInt();
        }
    }

    /// <summary>
    /// A credential or verifier: its flavour and opaque body.
    /// </summary>
    public class RPCOpaqueAuth : XDRStruct
    {
        /// <summary>
        /// Flavour, then opaque body: flavour, length, bytes and zero padding to four bytes, so a
        /// 5-byte body takes 4 + 4 + 8 = 16 bytes.
        /// </summary>
        private XDREnum m_Type = new XDREnum();
        private byte[] m_Info = new byte[0];

        public virtual XDREnum getType() { return m_Type; }
        public virtual byte[] getInfo() { return m_Info; }
        /// <summary>
        /// A null body is written as length 0; decoding always yields an array, which is empty when
        /// the length is 0.
        /// </summary>
        public virtual void setInfo(byte[] info) { m_Info = info; }
    }
}
