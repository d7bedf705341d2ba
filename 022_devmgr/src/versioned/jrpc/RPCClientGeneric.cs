/*
 * Performs ONC RPC style calls: call takes a procedure number, an argument and a result holder,
 * picks the next transaction id, encodes a call message for this client's program and version,
 * hands it to the subclass's transact, then checks the reply and decodes the result. Subclasses
 * supply the transport: sending, timeouts, addresses and closing. The whole call runs under the
 * instance lock, so one client performs one transaction at a time. After a successful call, each
 * registered listener receives the raw encoded argument and the full reply bytes.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Net.Sockets;
using devmgr.trace;

namespace devmgr.versioned.jrpc
{
    public abstract class RPCClientGeneric
    {
        private int                     m_Program;
        private int                     m_Version;
        private int                     m_NextXid;
        private RPCAuthGenerator        m_AuthGenerator;
        private RPCOpaqueAuth           m_NullVerifier;
        private List<RPCClientListener> m_ClientListeners;
        
        /// <summary>
        /// Byte offset of the credential in a call message: xid, message type, RPC version,
        /// program, version and procedure are 4 bytes each, so 6 × 4 = 24.
        /// </summary>
        private const int CLIENT_AUTH_OFFSET = 24; 

        public abstract java.net.InetAddress getLocalAddress();

        public abstract java.net.InetAddress getDestinationIP();

        public abstract void close();

        public abstract void setTimeout(int i);

        /// <summary>
        /// Must send the request and return the reply that matches the given xid.
        /// </summary>
        public abstract XDRMessageIOV transact(XDRMessageIOV xdrmiov,
                                               int i);

        /// <summary>
        /// Errors raised by transact or processReplyMsg leave the method before any listener is
        /// notified.
        /// </summary>
        public virtual void call(int i, XDRType xdrt1, XDRType xdrt2,
                                 XDRMessageIOV xdrmiov)
        {
            int              cnt;
            int              xid;
            byte[]           rawArgIn;
            byte[]           rawArgOut;
            XDRMessageIOV    request;
            XDRMessageIOV    reply;
            RPCClientListener rpccl;
            RPCClientListener[] listeners;

          // getNextXid and setAuthGenerator also lock this; the monitor is re-entrant, so the
          // nested lock here does not deadlock.
          lock (this)
          {
            xid        = getNextXid();
            rawArgIn   = null;
            rawArgOut  = null;
            request    = buildRequestMsg(i, xid, xdrt1);
            reply      = transact(request, xid);
            processReplyMsg(reply, xid, xdrt2);
                
            // Receives the entire reply, RPC header included, not just the decoded result.
            if (xdrmiov != null)
                xdrmiov.addFullBuffer(reply.getContiguousBuffer());
                
            lock (m_ClientListeners)
            {
                // A snapshot, so listeners added or removed during callbacks do not change this
                // round of notifications.
                listeners = m_ClientListeners.ToArray();
                cnt = listeners.Length;
            }
                
            // The argument is encoded a second time only when someone is listening.
            if (cnt > 0)
            {
                rawArgIn  = buildRawArgument(xdrt1);
                rawArgOut = reply.getContiguousBuffer();
            }
                
            for (int index = 0; index < cnt; index++)
            {
                lock (m_ClientListeners)
                {
                    rpccl = listeners[index];
                }
                // An exception thrown by a listener skips the remaining listeners and propagates
                // out of call.
                rpccl.transactionCompleted(this, i, rawArgIn, rawArgOut);
            }
          }
        }

        /// <summary>
        /// A null generator makes the next buildRequestMsg throw NullReferenceException.
        /// </summary>
        public virtual void setAuthGenerator(RPCAuthGenerator authGenerator)
        {
          lock (this)
          {
            m_AuthGenerator = authGenerator;
          }
        }

        public virtual void addRPCClientListener(RPCClientListener rpccl)
        {
            lock (m_ClientListeners)
            {
                m_ClientListeners.Add(rpccl);
            }
        }

        public virtual void removeRPCClientListener(RPCClientListener rpccl)
        {
            lock (m_ClientListeners)
            {
                m_ClientListeners.Remove(rpccl);
            }
        }

        /// <summary>
        /// Returns the current value, then increments; past int.MaxValue it wraps to int.MinValue
        /// in the default unchecked context.
        /// </summary>
        protected internal virtual int getNextXid()
        {
            int i;
            
            lock (this)
            {
                i         = m_NextXid;
                m_NextXid = i + 1;

                return i;
            }
        }

        /// <summary>
        /// Encoding takes two passes: the header is written with the generator's initial credential
        /// and the argument follows; then the generator computes a final credential over the whole
        /// encoded message, which is written back at byte 24. The final credential must encode to
        /// the same size as the initial one so it fits over the bytes it replaces.
        /// </summary>
        public virtual XDRMessageIOV buildRequestMsg(int i1, int i2,
                                                     XDRType xdrt)
        {
            RPCMsg           rpcmsg;
            RPCOpaqueAuth    rpcoa;
            RPCOpaqueAuth    finalAuth;
            XDROutputStream  xdros;
            XDRMessageIOV    xdrmiov;

            xdros                      = new XDROutputStream();

            rpcmsg                     = new RPCMsg();
            rpcmsg.setXid(i2);
            // Message type 0 marks a call, and 2 is the RPC protocol version.
            rpcmsg.getBody().getMsgType().setValue(0);
            rpcmsg.getBody().getCallMsg().setRpcVersion(2);
            rpcmsg.getBody().getCallMsg().setProgramNo(m_Program);
            rpcmsg.getBody().getCallMsg().setVersionNo(m_Version);
            rpcmsg.getBody().getCallMsg().setProcedure(i1);
            rpcmsg.getBody().getCallMsg().setVerifier(m_NullVerifier);
            rpcoa                      = m_AuthGenerator.getInitialAuthData();
            rpcmsg.getBody().getCallMsg().setCredential(rpcoa);
            rpcmsg.xdrEncode(xdros);
            xdrt.xdrEncode(xdros);
            xdrmiov                    = xdros.getMessage();
            finalAuth                  = m_AuthGenerator.getFinalAuthData(rpcoa,
                                                                          xdrmiov);
            // Rewinds to the credential offset; see CLIENT_AUTH_OFFSET.
            xdros.setPosition(24);
            finalAuth.xdrEncode(xdros);
            Trace.printf(4, "Sending call message; xid=%d, proc=%d size=%d\n",
                         new java.lang.Integer(i2), new java.lang.Integer(i1),
                         new java.lang.Integer(xdrmiov.getMessageSize()));

            if (Trace.isTracing(6))
                RPCDebug.dumpIOV(6, xdrmiov);

            return xdrmiov;
        }

        /// <summary>
        /// Checks run in order: xid and reply type, accepted status, verifier type, then accept
        /// status. The first failure throws an RPCError named after it, and the result is decoded
        /// only when every check passes.
        /// </summary>
        public virtual void processReplyMsg(XDRMessageIOV xdrmiov, int i,
                                            XDRType xdrt)
        {
            RPCMsg           rpcmsg;
            XDRInputStream   xdris;

            rpcmsg = new RPCMsg();
            Trace.printf(4,
                         "Processing reply message for xid=%d size=%d \n",
                         new java.lang.Integer(i),
                         new java.lang.Integer(xdrmiov.getMessageSize()));

            if (Trace.isTracing(5))
                RPCDebug.dumpIOV(5, xdrmiov);
                
            xdris                      = new XDRInputStream(xdrmiov);
            rpcmsg.xdrDecode(xdris);
            
            // Message type 1 marks a reply; a reply to a different xid is treated as a protocol
            // error.
            if (rpcmsg.getXid() != i
                || rpcmsg.getBody().getMsgType().getValue() != 1)
                throw new RPCError("PROTOCOL_ERROR");
                
            // Status 0 means accepted; any other value is a denied reply.
            if (rpcmsg.getBody().getReplyMsg().getStatus().getValue() != 0)
                throw new RPCError("REQUEST_REJECTED");
                
            // Only a null verifier, type 0, is allowed.
            if (rpcmsg.getBody().getReplyMsg().getAcceptedReply()
                    .getVerifier().getType().getValue() != 0)
                throw new RPCError("BAD_VERIFIER");
                
            // Accept status 0 is success and 1 to 4 map to named errors; any other value, for
            // example 5, falls to SYSTEM_ERROR.
            switch (rpcmsg.getBody().getReplyMsg().getAcceptedReply().getBody()
                        .getStatus().getValue()) {
                case 0 :
                    break;
                case 1 :
                    throw new RPCError("PROG_UNAVAILABLE");
                case 2 :
                    throw new RPCError("PROG_MISMATCH");
                case 3 :
                    throw new RPCError("PROC_UNAVAILABLE");
                case 4 :
                    throw new RPCError("ARGS_REJECTED");
                default :
                    throw new RPCError("SYSTEM_ERROR");
            }
            
            // Continues on the same stream, so the result is read from the bytes right after the
            // reply header.
            xdrt.xdrDecode(xdris);
        }

        /// <summary>
        /// Returns null for an argument that encodes to zero bytes. Otherwise, if the contiguous
        /// buffer is longer than the message, it is trimmed: a 12-byte message in a 16-byte buffer
        /// yields a new 12-byte array.
        /// </summary>
        private byte[] buildRawArgument(XDRType xdrt)
        {
            XDROutputStream  xdros;
            XDRMessageIOV    xdrmiov;
            byte[]           buffer = null;

            xdros   = new XDROutputStream();
            xdrt.xdrEncode(xdros);
            xdrmiov = xdros.getMessage();

            if (xdrmiov.getMessageSize() > 0)
            {
                buffer = xdrmiov.getContiguousBuffer();
                        
                if (buffer.Length > xdrmiov.getMessageSize())
                {
                    byte[] b = new byte[xdrmiov.getMessageSize()];
                    Array.Copy(buffer, 0, b, 0,
                                       xdrmiov.getMessageSize());
                            
                    return b;
                }
            }

            return buffer;
        }

        public RPCClientGeneric(int i1, int i2)
        {
            m_Program           = i1;
            m_Version           = i2;
            // Seeds the xid from the current Unix time in seconds, so clients created in different
            // seconds start from different ids.
            m_NextXid           = (int)(DateTimeOffset.Now.ToUnixTimeSeconds());
            m_AuthGenerator     = new RPCNullAuthGenerator();
            // A null verifier, type 0 with an empty body, is reused for every call.
            m_NullVerifier      = new RPCOpaqueAuth();
            m_NullVerifier.getType().setValue(0);
            m_NullVerifier.setInfo(new byte[0]);
            m_ClientListeners   = new List<RPCClientListener>();
        }
    }
}
