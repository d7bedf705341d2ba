/*
 * Wraps one SYMbolAPIClientV1 connection to a storage array controller, adding discovery,
 * reconnection and retried calls. discoverControllers probes addresses and returns the controller
 * paths whose array world wide name matches. connect binds a raw client to one such path and
 * remembers that path in m_Path. issueCommand sends a procedure under m_LockRefresh, and on
 * RPCError or IOException it reconnects through reConnect and retries. Listeners are kept in
 * m_ClientListeners so that each new raw client gets them again.
 */
using System;
using System.Text;
using devmgr.versioned.symbol;
using devmgr.versioned.jrpc;
using javax.xml.parsers;
using java.util;
using java.io;

namespace devmgr.sdksupport
{
public class SYMbolClient : java.lang.Object
{
	/// <summary>
	/// Total tries per issueCommand, including the first; the third failure is rethrown.
	/// </summary>
	private static int MAX_RETRIES = 3;
	
	private SYMbolAPIClientV1 m_RawClient;
	private AccessibleControllerPath m_Path;
	/// <summary>
	/// Guards setting the timeout together with the call, so the two stay paired across threads.
	/// </summary>
	private object m_LockRefresh;
	private ProcedureTimeout m_ProcedureTimeout;
	private java.util.Vector m_ClientListeners;
	private const int RETRY_WAIT = 500;
    
    /// <summary>
    /// Each address gets its own client on port 2463, which is closed in finally; errors for one
    /// address are printed and skipped. One path is added per matching controller, so an address
    /// that reaches two controllers of the array gives two entries, and no match gives an empty
    /// array.
    /// </summary>
    public static AccessibleControllerPath[] discoverControllers(java.net.InetAddress[] iaarr, SAIdentifier sai)
	{
		SYMbolAPIClientV1 sYMbolAPIClientV1 = null;
		java.util.Vector vector = new java.util.Vector();
		int i = 0;
		while (i < iaarr.Length)
		{
			try
			{
				java.net.InetAddress iNetAddress = iaarr[i];
				sYMbolAPIClientV1 = null;
				sYMbolAPIClientV1 = new SYMbolAPIClientV1(iNetAddress, 2463, true);
				int i1 = 0;
				DiscoveryResponse discoveryResponse = sYMbolAPIClientV1.discoverControllers();
				AccessibleController[] accessibleControllerArr = discoveryResponse.getControllers();
				int i2 = 0;
				while (i2 < accessibleControllerArr.Length)
				{
					ControllerRef controllerRef = accessibleControllerArr[i2].getThisController();
					SAIdentifier sAIdentifier = accessibleControllerArr[i2].getSaId();
					if (java.util.Arrays.equals(sai.getWorldWideName(), sAIdentifier.getWorldWideName()))
					{
						vector.addElement(new AccessibleControllerPath(iNetAddress, sAIdentifier, controllerRef));
						i1 = 1;
					}
					i2++;
				}
				if (i1 == 0)
				{
					java.lang.System.@out.println(new java.lang.StringBuilder().append("The IP address (").append(iNetAddress).append(") has no accessible path to the array with wwn:").append(sai.getWorldWideName()).toString());
				}
			}
			catch (RPCError rPCError)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("Could not open address ").append(iaarr[i].getHostName()).toString());
			}
			catch (java.io.IOException iOException)
			{
				java.lang.System.@out.println(new java.lang.StringBuilder().append("Could not open address ").append(iaarr[i].getHostName()).toString());
			}
			finally
			{
				if (sYMbolAPIClientV1 != null)
				{
					try
					{
						sYMbolAPIClientV1.close();
					}
					catch (java.io.IOException iOException1)
					{
					}
				}
			}
			i++;
		}
		AccessibleControllerPath[] accessibleControllerPathArr = new AccessibleControllerPath[vector.size()];
		vector.copyInto(accessibleControllerPathArr);
		return accessibleControllerPathArr;
	}
	
	public SYMbolClient()
	{
		m_RawClient = null;
		m_Path = null;
		m_LockRefresh = new java.lang.Object();
		m_ProcedureTimeout = null;
		m_ClientListeners = null;
		m_ProcedureTimeout = new ProcedureTimeout();
		m_ClientListeners = new java.util.Vector();
	}

    /// <summary>
    /// Returns true only if the raw client is still open: a bind code other than 0 or 1, an
    /// RPCError or an IOException closes it. m_Path is set even on failure, so reConnect retries
    /// the same path.
    /// </summary>
    public virtual bool connect(AccessibleControllerPath acp)
	{
		m_RawClient = null;
		try
		{
			m_RawClient = new SYMbolAPIClientV1(acp.getIPAddress(), 2463, true);
			ControllerDescriptor controllerDescriptor = new ControllerDescriptor();
			controllerDescriptor.setSaId(acp.getSAIdentifier());
			controllerDescriptor.setControllerRef(acp.getControllerRef());
			ReturnCode returnCode = m_RawClient.bindToController(controllerDescriptor);
			if (returnCode.getValue() != 1 && returnCode.getValue() != 0 && m_RawClient != null)
			{
				close();
            }
		}
		catch (RPCError rPCError)
		{
			if (m_RawClient != null)
			{
				close();
            }
		}
        catch (java.io.IOException iOException)
		{
			if (m_RawClient != null)
			{
				close();
			}
		}
        m_Path = acp;
		return m_RawClient != null;
	}
	
    public virtual void addRPCClientListener(RPCClientListener rpccl)
	{
		m_ClientListeners.add(rpccl);
		m_RawClient.addRPCClientListener(rpccl);
    }
    
    /// <summary>
    /// Errors from closing are swallowed, and m_RawClient is cleared regardless.
    /// </summary>
    public virtual void close()
	{
		if (m_RawClient != null)
		{
			try
			{
				m_RawClient.close();
			}
			catch (java.lang.Exception)
			{
			}
			finally
			{
				m_RawClient = null;
			}
		}
    }
    
    /// <summary>
    /// Listeners must be added again because connect builds a new raw client without them.
    /// </summary>
    public virtual bool reConnect()
	{
		close();
		int i = connect(m_Path) ? 1 : 0;
		if (i == 1)
		{
			java.util.Iterator iterator = m_ClientListeners.iterator();
			while (iterator.hasNext())
			{
				RPCClientListener rPCClientListener = (RPCClientListener)iterator.next();
				m_RawClient.addRPCClientListener(rPCClientListener);
			}
        }
		return i != 0;
	}
	
	[IKVM.Attributes.Throws(new string[] {
        "devmgr.versioned.jrpc.RPCError", 
        "java.io.IOException"
    })]
    public virtual void setClientPassword(string str)
	{
		ChangeQueryDescriptor changeQueryDescriptor = new ChangeQueryDescriptor();
		changeQueryDescriptor.getLastKnown().setConfigGeneration(-1);
		changeQueryDescriptor.getLastKnown().setLastCriticalMelSeqNumber(-1);
		changeQueryDescriptor.setMaxWait(0);
		if (m_RawClient == null)
		{
			return;
		}
		m_RawClient.setTimeout(m_ProcedureTimeout.getProcTimeout(43));
		SYMbolAuthGenerator sYMbolAuthGenerator = new SYMbolAuthGenerator(m_RawClient.getLocalAddress(), m_RawClient.getSAData().getSaId());
		m_RawClient.setTimeout(m_ProcedureTimeout.getProcTimeout(48));
		sYMbolAuthGenerator.setConfigGeneration(m_RawClient.getChangeState(changeQueryDescriptor).getConfigGeneration());
		sYMbolAuthGenerator.setPassword(str);
		m_RawClient.setAuthGenerator(sYMbolAuthGenerator);
	}
	
	[IKVM.Attributes.Throws(new string[] {
        "devmgr.versioned.jrpc.RPCError",
        "java.io.IOException"
    })]
    public virtual void issueCommand(int i, XDRType xdrt1, XDRType xdrt2)
	{
		int i1 = 0;
		if (m_RawClient == null && !reConnect())
		{
			throw new RPCError("CONNECTION_LOST");
		}
		while (i1 < MAX_RETRIES)
		{
			i1++;
            try
            {
                // Reached when a retry's reconnect failed; the throw counts as a failed try.
                if (m_RawClient == null)
                {
                    throw new RPCError("CONNECTION_LOST");
                }
                lock (m_LockRefresh)
                {
                    m_RawClient.setTimeout(m_ProcedureTimeout.getProcTimeout(i));
                    m_RawClient.call(i, xdrt1, xdrt2);
                }
                return;
            }
            catch (RPCError rPCError)
            {
                if (i1 == MAX_RETRIES)
                {
                    throw rPCError;
                }
                prepareToRetry();
            }
            catch (java.io.IOException iOException)
            {
                if (i1 == MAX_RETRIES)
                {
                    throw iOException;
                }
                prepareToRetry();
            }
		}
    }
    
    /// <summary>
    /// Compares controller ref tokens only, not addresses; needs m_Path from a prior connect.
    /// </summary>
    public virtual bool runsOn(AccessibleControllerPath acp)
	{
		return java.util.Arrays.equals(acp.getControllerRef().getRefToken(), m_Path.getControllerRef().getRefToken());
    }

    private void prepareToRetry()
    {
		if (!reConnect())
		{
			java.lang.System.@out.println(" No connection to the storage array.");
		}
		try
		{
			java.lang.Thread.sleep((long)500);
		}
		catch (java.lang.InterruptedException ignore)
		{
		}
	}
	
	public virtual SYMbolAPIClientV1 getRawClient()
	{
		return m_RawClient;
    }
    
    public virtual void removeRPCClientListener(RPCClientListener rpccl)
	{
		m_ClientListeners.remove(rpccl);
		m_RawClient.removeRPCClientListener(rpccl);
	}
}
}
