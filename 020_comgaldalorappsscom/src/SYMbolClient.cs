/*
 * Manages RPC connections to one controller, identified by a ControllerRef. It keeps three things:
 * an ordered list of candidate addresses, a first-in-first-out pool of idle connections, and a
 * reservation count that caps concurrent dispatches at three. dispatchOperation takes a
 * reservation, then reuses an idle connection or opens one through createConnection, which binds
 * with procedure 2 and reads SAData with procedure 43. It then issues the requested procedure,
 * returns the connection to the pool and turns the result into a return code. On I/O or RPC
 * failures it closes that connection and retries on the next untried address. Each new connection
 * updates the shared SAData, boot time and management class, and a changed management class sets a
 * flag that makes later dispatches fail.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	
	
	public partial class SYMbolClient : java.lang.Object
	{
		/// <summary>
		/// Set from the first connection's SAData; after that it only changes when a later
		/// connection reports a different class name.
		/// </summary>
		private System.String m_ManagementClassName;
		private devmgr.versioned.jrpc.RPCNullAuthGenerator m_RpcNullAuthGenerator;
		/// <summary>
		/// Number of dispatchOperation passes now holding a reservation. It is read and changed
		/// only inside the synchronized acquire and release methods, so it stays between 0 and 3.
		/// </summary>
		private int m_CurrentReservations;
		/// <summary>
		/// Boot time from the last SAData that was read. createConnection multiplies it by 1000 to
		/// build a Date, so it is in seconds.
		/// </summary>
		private long m_BootTime;
		private java.text.SimpleDateFormat m_SimpleDateFormat;
		/// <summary>
		/// Set once a connection reports a different management class. No method here clears it,
		/// and while it is set every dispatchOperation throws with code 1003.
		/// </summary>
		private bool m_ManagementClassMismatch;
		private devmgr.versioned.symbol.ProcedureTimeout m_ProcedureTimeout;
		/// <summary>
		/// SAData from the most recent successful procedure 43. Later connections must report the
		/// same world-wide name, and the value is attached to the exceptions this class builds; it
		/// is null until the first connection succeeds.
		/// </summary>
		private devmgr.versioned.symbol.SAData m_SaData;
		/// <summary>
		/// Map from procedure number to the name of the matching PROC_ field, built lazily and only
		/// when level 0 tracing is on.
		/// </summary>
		private java.util.HashMap m_SYMbolProcNames;
		private devmgr.versioned.symbol.ControllerRef m_ControllerRef;
		private System.String m_ClientName;
		/// <summary>
		/// Candidate controller addresses in insertion order, without duplicates; dispatchOperation
		/// tries new connections in this order.
		/// </summary>
		private java.util.Vector m_InetAddressList;
		/// <summary>
		/// Pool of connected clients; entries are taken from the front and added at the back.
		/// </summary>
		private java.util.Vector m_IdleConnections;
		private devmgr.versioned.symbol.ControllerDescriptor m_ControllerDescriptor;
		/// <summary>
		/// Milliseconds handed to ConnectThread.waitForConnection before a connection attempt
		/// counts as failed.
		/// </summary>
		private const long CONNECTION_TIMEOUT = 30000L;
		private const int MAX_CONNECTIONS = 3;
		private const int TRY_ALTERNATE_VALUE = -2;
		/// <summary>
		/// Cache for getFactory; it stays null until the first call.
		/// </summary>
		private static Factory m_Factory = null;
		[SpecialName]
		private static ikvm.@internal.CallerID callerID;
		
		/// <summary>
		/// Lazily creates the shared CallerID that dispatchOperation passes to the reflective
		/// getFields and get calls.
		/// </summary>
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static ikvm.@internal.CallerID CallerID()
		{
			if (callerID == null)
			{
				callerID = new SYMbolClient.__CallerID();
			}
			return callerID;
		}
		
		private sealed class __CallerID : ikvm.@internal.CallerID
		{
			internal __CallerID()
			{
			}
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				160, 89, 96, 128, 202, 108, 98, 139, 
				149, 98, 160, 134, 139, 255, 29, 71, 
				139, 223, 24, 238, 33, 233, 98
			})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void  addInetAddresses(java.net.InetAddress[] inetAddress)
		{
			// Adds each address not yet listed, keeping the existing order. Because each added
			// address joins the list before the next one is checked, a repeat inside the same
			// array is also skipped. For example, adding [A, B, A] to [B] leaves [B, A].
			for (int i = 0; i < inetAddress.Length; i++)
			{
				bool isPresent = false;
				java.util.Enumeration e = this.m_InetAddressList.elements();
				while (e.hasMoreElements())
				{
					// Duplicates are detected with InetAddress.equals, so matching is by address
					// value and not by object identity.
					if (((java.net.InetAddress) e.nextElement()).equals(inetAddress[i]))
					{
						isPresent = true;
						break;
					}
				}
				if (isPresent)
				{
					if (devmgr.trace.Trace.isTracing(1))
						devmgr.trace.Trace.println(1, this.m_ClientName + " " + inetAddress[i] + " already in potential path list.");
				}
				else
				{
					if (devmgr.trace.Trace.isTracing(1))
						devmgr.trace.Trace.println(1, this.m_ClientName + " placing " + inetAddress[i] + " in potential path list.");
					this.m_InetAddressList.addElement(inetAddress[i]);
				}
			}
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				163, 57, 144, 199, 114, 172
			})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private devmgr.versioned.symbol.SYMbolAPIClientV1 dequeueIdleConnection()
		{
			// Returns null when the pool is empty, which dispatchOperation reads as a signal to
			// open a new connection.
			if (this.m_IdleConnections.isEmpty())
			{
                return null;
			}
			else
			{
				SYMbolAPIClientV1 client = (SYMbolAPIClientV1) this.m_IdleConnections.elementAt(0);
				this.m_IdleConnections.removeElementAt(0);
				return client;
			}
		}
		
		

		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				163, 28, 139, 255, 6, 69, 223, 26, 
				5, 161
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void  closeConnection(devmgr.versioned.symbol.SYMbolAPIClientV1 c)
		{
			if (devmgr.trace.Trace.isTracing(1))
				devmgr.trace.Trace.println(1, this.m_ClientName + " closing connection");

            try
            {
                // Any Java exception from close is swallowed, so a connection that is already
                // broken can still be discarded without interrupting the caller's error handling.
                c.close();
            }
            catch (java.lang.Exception)
            {
            }
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				163, 118, 179, 235, 69
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ManagementOperationFailedException createExceptionWithMessage(int value, System.String message)
		{
			// The current m_SaData goes into the exception; it is null if no connection has yet
			// completed procedure 43.
			ManagementOperationFailedException e = new ManagementOperationFailedException(new JALReturnCode(value), this.m_SaData, message);
			return e;
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				162, 218, 140, 110, 139, 191, 27, 225, 
				70, 139, 159, 6, 102, 139, 255, 27, 
				69, 5, 129
			})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void  acquireReservation()
		{
			// The method is synchronized, so wait() releases the monitor until releaseReservation
			// calls notifyAll. The loop then checks the count again, because another waiter may
			// have taken the freed slot first. An interrupt is swallowed, and the thread simply
			// checks again.
			while (true)
			{
				if (this.m_CurrentReservations < 3)
				{
					this.m_CurrentReservations++;
					if (devmgr.trace.Trace.isTracing(1))
						devmgr.trace.Trace.println(1, this.m_ClientName + " acquired reservation (" + this.m_CurrentReservations + ")");
					break;
				}
				else
				{
					try
					{
						if (devmgr.trace.Trace.isTracing(1))
							devmgr.trace.Trace.println(1, this.m_ClientName + " waiting for reservation");
						this.wait();
						if (devmgr.trace.Trace.isTracing(1))
							devmgr.trace.Trace.println(1, this.m_ClientName + " returned from wait");
					}
					catch (java.lang.InterruptedException)
					{
					}
				}
			}
		}
		
		
		[IKVM.Attributes.LineNumberTable((ushort)979)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private ManagementOperationFailedException createException(int value)
		{
			// Builds the same exception as createExceptionWithMessage, with an empty message.
			return createExceptionWithMessage(value, "");
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				162, 37, 96, 96, 96, 96, 128, 209, 
				167, 255, 38, 72, 229, 58, 129, 236, 
				69, 139, 191, 6, 134, 139, 191, 6, 
				109, 134, 140, 159, 7, 145, 139, 255, 
				12, 70, 146, 102, 140, 206, 140, 140, 
				255, 49, 69, 208, 139, 223, 13, 147, 
				238, 73, 223, 17, 139, 139, 208, 167, 
				139, 255, 23, 71, 104, 141, 139, 223, 
				41, 232, 69, 104, 139, 232, 69, 178, 
				104, 103, 139, 255, 67, 82, 229, 55, 
				130, 103, 136, 130, 103, 168
			})]
		[IKVM.Attributes.Throws(new System.String[]
			{
				"devmgr.versioned.jrpc.RPCError",
				"java.io.IOException",
				"com.galdalor.apps.scom.ManagementOperationFailedException"
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual devmgr.versioned.symbol.SYMbolAPIClientV1 createConnection(java.net.InetAddress inetAddress, devmgr.versioned.symbol.SAData saData)
		{
			// The connection is opened on a separate thread so that this thread can give up after
			// CONNECTION_TIMEOUT without waiting for the connect to finish.
			ConnectThread connectThread = new ConnectThread(inetAddress, java.lang.Thread.currentThread());
			System.String threadName = connectThread.getName();
			try
			{
				// Reuses the numeric suffix of the thread's default name; for example, "Thread-7"
				// becomes "ConnectThread-7".
				connectThread.setName("ConnectThread" + threadName.Substring(threadName.LastIndexOf('-')));
			}
			catch (java.lang.SecurityException)
			{
				devmgr.trace.Trace.println(79, "SYMbolClient.createConnection - Unable to set name of thread");
			}
			if (devmgr.trace.Trace.isTracing(1))
				devmgr.trace.Trace.println(1, this.m_ClientName + " created new ConnectThread");
			connectThread.start();
			if (devmgr.trace.Trace.isTracing(1))
				devmgr.trace.Trace.println(1, this.m_ClientName + " started running the ConnectThread");
			SYMbolAPIClientV1 client = connectThread.waitForConnection(CONNECTION_TIMEOUT);
			if (client == null)
			{
				if (devmgr.trace.Trace.isTracing(79))
					devmgr.trace.Trace.println(79, this.m_ClientName + " waitForConnection() returned null");
				// Code 1000 travels as a ManagementOperationFailedException, which
				// dispatchOperation catches so it can move on to the next address.
				throw createException(1000);
			}
			if (devmgr.trace.Trace.isTracing(1))
				devmgr.trace.Trace.println(1, this.m_ClientName + " connected to " + inetAddress);
			try
			{
				// The bind call runs before procedure 43 and uses the null authenticator. Any
				// return code other than 1 rejects the connection through the IOException path
				// below.
				client.setTimeout(this.m_ProcedureTimeout.getProcTimeout(2));
				ReturnCode returnCode = new ReturnCode();
				client.setAuthGenerator(this.m_RpcNullAuthGenerator);
				client.call(2, this.m_ControllerDescriptor, returnCode);
				if (returnCode.getValue() != 1)
				{
					if (devmgr.trace.Trace.isTracing(79))
						devmgr.trace.Trace.println(79, this.m_ClientName + " bindToController failed, ReturnCode=" + returnCode.getValue() + ", ControllerRef=" + devmgr.trace.Trace.bytesToString(this.m_ControllerRef.getRefToken()));
					throw new java.io.IOException("bindToController failed");
				}
				if (devmgr.trace.Trace.isTracing(0))
					devmgr.trace.Trace.println(0, this.m_ClientName + " issuing RPC command " + 43);
				client.setTimeout(this.m_ProcedureTimeout.getProcTimeout(43));
				// Procedure 43 fills the caller's saData object. When dispatchOperation is serving
				// procedure 43 itself, this is the caller's result, so the operation is finished
				// here.
				client.call(43, new XDRvoid(), saData);
				// A connection that reports a different world-wide name from the SAData already
				// stored is rejected. The IOException handler below closes it.
				if (this.m_SaData != null && !JALUtil.areByteArraysEqual(this.m_SaData.getSaId().getWorldWideName(), saData.getSaId().getWorldWideName()))
				{
					if (devmgr.trace.Trace.isTracing(0))
						devmgr.trace.Trace.println(0, "SAIDs do not match");
					throw new java.io.IOException("Unmatched SAID");
				}
				// Stores a reference to the saData object passed in, so that object becomes the
				// shared m_SaData.
				this.m_SaData = saData;
				if (devmgr.trace.Trace.isTracing(0))
					devmgr.trace.Trace.println(0, this.m_ClientName + " RPC command " + 43 + " returned");
				long bootTime = saData.getBootTime();
				if (bootTime != this.m_BootTime)
				{
					if (devmgr.trace.Trace.isTracing(0))
						devmgr.trace.Trace.println(0, this.m_ClientName + " Controller last rebooted: RTC time " + this.m_SimpleDateFormat.format(new java.util.Date(bootTime * 1000L)));
					this.m_BootTime = bootTime;
				}
				System.String managementClassName = saData.getManagementClassName();
				// On the first connection the name is simply recorded, so the comparison below
				// only flags a change on later connections.
				if (this.m_ManagementClassName == null)
				{
					this.m_ManagementClassName = managementClassName;
				}
				if (!managementClassName.Equals(this.m_ManagementClassName))
				{
					this.m_ManagementClassName = managementClassName;
					this.m_ManagementClassMismatch = true;
					if (devmgr.trace.Trace.isTracing(0))
						devmgr.trace.Trace.println(0, this.m_ClientName + " Controller management class has changed to " + managementClassName);
				}
			}
			catch (java.io.IOException)
			{
				// A half-set-up connection is closed before the exception is rethrown, so it never
				// reaches the idle pool.
				closeConnection(client);
				throw;
			}
			catch (devmgr.versioned.jrpc.RPCError)
			{
				closeConnection(client);
				throw;
			}
			return client;
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				163, 5, 139, 191, 27, 110, 102, 101
			})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void  releaseReservation()
		{
			if (devmgr.trace.Trace.isTracing(1))
				devmgr.trace.Trace.println(1, this.m_ClientName + " releasing reservation (" + this.m_CurrentReservations + ")");
			// Every dispatch pass calls this from a finally block after acquireReservation.
			// notifyAll wakes the threads blocked in acquireReservation so they check the count
			// again.
			this.m_CurrentReservations--;
			this.notifyAll();
			java.lang.Thread.@yield();
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				163, 81, 108
			})]
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void  enqueueIdleConnection(devmgr.versioned.symbol.SYMbolAPIClientV1 c)
		{
			// Appends to the back of the pool; dequeueIdleConnection takes from the front, so the
			// oldest idle connection is reused first.
			this.m_IdleConnections.addElement(c);
		}
		
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				116, 141, 137
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  closeManagementPaths()
		{
			devmgr.versioned.symbol.SYMbolAPIClientV1 client;
			// Takes connections out of the pool one at a time through the synchronized dequeue and
			// closes each one. Connections currently in use by a dispatch are not affected.
			while ((client = dequeueIdleConnection()) != null)
			{
				closeConnection(client);
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] { 36, 232, 35, 231, 69, 103, 135, 104, 103, 103, 103, 103, 231, 81, 160, 108, 108, 159, 11, 103, 109, 167, 171, 203, 107, 113, 177, 176, 107 })]
        protected internal SYMbolClient(DiscoveredController discoveredController)
        {
            // The order matters: m_ClientName and m_InetAddressList must be set before
            // addInetAddresses runs, because that method traces with the name and appends to the
            // list.
            m_ManagementClassName = null;
            m_RpcNullAuthGenerator = null;
            m_CurrentReservations = 0;
            m_BootTime = 0L;
            m_SimpleDateFormat = null;
            m_ManagementClassMismatch = false;
            m_ProcedureTimeout = null;
            m_SaData = null;
            m_SYMbolProcNames = null;
            this.m_ControllerRef = discoveredController.getControllerRef();
            byte[] refToken = this.m_ControllerRef.getRefToken();
            // The name ends with the last token byte read as signed; for example, a final byte of
            // 200 gives (sbyte)-56 and the name "SYMbolClient--56".
            this.m_ClientName = "SYMbolClient-" + java.lang.Integer.toString((int)(sbyte)refToken[refToken.Length - 1]);
            java.net.InetAddress[] inetAddress = discoveredController.getIPAddresses();
            this.m_InetAddressList = new java.util.Vector(inetAddress.Length);
            this.addInetAddresses(inetAddress);
            this.m_RpcNullAuthGenerator = new devmgr.versioned.jrpc.RPCNullAuthGenerator();
            this.m_IdleConnections = new java.util.Vector();
            this.m_ControllerDescriptor = new devmgr.versioned.symbol.ControllerDescriptor();
            this.m_ControllerDescriptor.setControllerRef(this.m_ControllerRef);
            this.m_ControllerDescriptor.setSaId(discoveredController.getSaId());
            // Uses the platform default date-time format for the boot-time trace in
            // createConnection.
            this.m_SimpleDateFormat = ((java.text.SimpleDateFormat)(object)java.text.DateFormat.getDateTimeInstance());
            this.m_ProcedureTimeout = new devmgr.versioned.symbol.ProcedureTimeout();
        }


		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				79, 138, 198, 234, 73
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Factory getFactory()
		{
			// Creates a DefaultClientFactory on the first call and returns that same instance
			// afterwards.
			if (m_Factory != null)
			{
				return m_Factory;
			}
			else
			{
				m_Factory = new DefaultClientFactory();
				return m_Factory;
			}
		}
		
		[IKVM.Attributes.LineNumberTable((ushort)187)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool runsOn(ManagementObjectReference controllerRef)
		{
			// Compares by the argument's equals against this client's ControllerRef.
			return controllerRef.equals(this.m_ControllerRef);
		}
		
		public virtual ControllerRef getControllerRef()
		{
			return this.m_ControllerRef;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[]
			{
				159, 70, 67, 98, 98, 96, 96, 96, 
				128, 166, 139, 108, 247, 71, 198, 242, 
				75, 167, 166, 140, 140, 191, 7, 209, 
				110, 104, 139, 255, 23, 70, 232, 70, 
				249, 70, 255, 121, 60, 255, 0, 160, 
				244, 235, 159, 18, 139, 103, 108, 183, 
				255, 93, 160, 231, 231, 159, 30, 255, 
				111, 70, 255, 3, 60, 255, 0, 160, 
				224, 235, 159, 38, 139, 103, 108, 255, 
				109, 70, 171, 139, 107, 159, 160, 73, 
				223, 7, 255, 74, 71, 255, 112, 61, 
				255, 0, 54, 255, 5, 82, 156, 134, 
				255, 92, 69, 134, 143, 105, 105, 205, 
				172, 139, 255, 59, 69, 167, 114, 137, 
				139, 255, 61, 71, 231, 70, 223, 13, 
				139, 150, 139, 145, 139, 209, 255, 21, 
				70, 167, 139, 210, 235, 70, 194, 255, 
				11, 70, 165, 139, 255, 28, 72, 250, 
				70, 255, 94, 160, 66, 235, 5, 130, 
				140, 191, 35, 255, 8, 116, 102, 233, 
				16, 130, 140, 191, 35, 233, 69, 150, 
				198, 150, 255, 16, 91, 102, 233, 43, 
				130, 140, 191, 35, 169, 134, 167, 251, 
				69, 255, 12, 71, 134
			})]
		[IKVM.Attributes.Throws(new System.String[]
			{
				"com.galdalor.apps.scom.ManagementOperationFailedException"
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  dispatchOperation(int procNumber, XDRType arg, XDRType result, bool needsAuthentication, long lastConfigGeneration, SAIdentifier saIdentifier, System.String password)
		{
			// Flow of each loop pass: take a reservation, get a connection (from the idle pool or
			// from the next untried address), issue the call, and return the connection to the
			// pool. IOException and RPCError lead to another pass. When no idle connection exists
			// and no address remains, the call fails with code 1000.
			int returnValue = 0;
			devmgr.versioned.symbol.SYMbolAPIClientV1 client = null;
			System.String procName = "";
			// A management class change seen on an earlier connection makes every call fail before
			// any reservation is taken.
			if (this.m_ManagementClassMismatch)
			{
				devmgr.trace.Trace.println(79, "SYMbolClient - Management Class Mismatch");
				throw new ManagementOperationFailedException(new JALReturnCode(1003), this.m_SaData, this.m_ManagementClassName);
			}
			// Each call works on its own copy, so removing addresses as they are tried does not
			// change the shared list. Within one call, each address gets at most one new
			// connection attempt.
			java.util.Vector paths = (java.util.Vector) this.m_InetAddressList.clone();
			while (true)
			{
				this.acquireReservation();
				try
				{
					client = dequeueIdleConnection();
					if (client == null)
					{
						if (paths.isEmpty())
						{
							if (devmgr.trace.Trace.isTracing(79))
								devmgr.trace.Trace.println(79, this.m_ClientName + " exiting redundant dispatch loop after repeated failures.");
							throw new ManagementOperationFailedException(new JALReturnCode(1000), this.m_SaData, "");
						}
						java.net.InetAddress nextIp = (java.net.InetAddress) paths.firstElement();
						paths.removeElementAt(0);
						if (devmgr.trace.Trace.isTracing(1))
							devmgr.trace.Trace.println(1, this.m_ClientName + " trying to activate " + nextIp + ".");
						// For procedure 43 with no idle connection, createConnection already runs
						// procedure 43 into the caller's result. The new connection therefore goes
						// straight to the pool and the method returns without a second call.
						if (procNumber == 43)
						{
							try
							{
								client = createConnection(nextIp, (devmgr.versioned.symbol.SAData) result);
							}
							catch (ManagementOperationFailedException)
							{
								// A timed-out connect moves on to the next address; the finally
								// block still releases this pass's reservation.
								continue;
							}
							if (this.m_ManagementClassMismatch)
							{
								closeConnection(client);
								devmgr.trace.Trace.println(79, "SYMbolClient - Management Class Mismatch");
								throw new ManagementOperationFailedException(new JALReturnCode(1003), this.m_SaData, this.m_ManagementClassName);
							}
							enqueueIdleConnection(client);
							return;
						}
						else
						{
							try
							{
								// A throwaway SAData receives the procedure 43 reply for
								// connections opened on behalf of other procedures.
								client = createConnection(nextIp, new devmgr.versioned.symbol.SAData());
							}
							catch (ManagementOperationFailedException)
							{
								continue;
							}
							if (this.m_ManagementClassMismatch)
							{
								closeConnection(client);
								devmgr.trace.Trace.println(79, "SYMbolClient - Management Class Mismatch");
								throw new ManagementOperationFailedException(new JALReturnCode(1003), this.m_SaData, this.m_ManagementClassName);
							}
						}
					}
					if (devmgr.trace.Trace.isTracing(0))
					{
						if (m_SYMbolProcNames == null)
						{
							m_SYMbolProcNames = new java.util.HashMap();
						
							// Fills the name map once through reflection. For every field whose
							// name starts with "PROC_", its value becomes the key and its name the
							// value, so the trace line can show a name for procNumber.
							for (int n = 0; n < ikvm.@internal.ClassLiteral<SYMbolAPIClientV1>.Value.getFields(CallerID()).Length; ++n)
							{
								if (ikvm.@internal.ClassLiteral<SYMbolAPIClientV1>.Value.getFields(CallerID())[n].getName().StartsWith("PROC_", StringComparison.Ordinal))
								{
									try
									{
										m_SYMbolProcNames.put(ikvm.@internal.ClassLiteral<SYMbolAPIClientV1>.Value.getFields(CallerID())[n].get(client, CallerID()), ikvm.@internal.ClassLiteral<SYMbolAPIClientV1>.Value.getFields(CallerID())[n].getName());
									}
									catch (java.lang.Exception)
									{
									}
								}
							}
						}
						java.util.HashMap hashMap = this.m_SYMbolProcNames;
						procName = (System.String) hashMap.get(new java.lang.Integer(procNumber));
						if (procName == null)
						{
							// A procedure number with no matching field is traced as "Undefined".
							procName = "Undefined";
						}
					}
					if (needsAuthentication)
					{
						// Authenticated calls get a fresh generator built from this connection's
						// local address, the caller's SA identifier, the configuration generation
						// and the password. All other calls reset to the shared null generator, so
						// a previous caller's credentials are not reused.
						SYMbolAuthGenerator authGenerator = new SYMbolAuthGenerator(client.getLocalAddress(), saIdentifier);
						authGenerator.setConfigGeneration(lastConfigGeneration);
						authGenerator.setPassword(password);
						client.setAuthGenerator(authGenerator);
					}
					else
					{
						client.setAuthGenerator(this.m_RpcNullAuthGenerator);
					}
					if (devmgr.trace.Trace.isTracing(0))
					{
						devmgr.trace.Trace.println(0, this.m_ClientName + " issuing RPC command " + procName + " [" + procNumber + "] to " + devmgr.trace.Trace.bytesToString(this.m_ControllerRef.getRefToken()));
					}
					long callStartTime = java.lang.System.currentTimeMillis();
					client.setTimeout(this.m_ProcedureTimeout.getProcTimeout(procNumber));
					client.call(procNumber, arg, result);
					if (devmgr.trace.Trace.isTracing(0))
					{
						devmgr.trace.Trace.println(0, this.m_ClientName + " RPC command " + procName + " [" + procNumber + "] returned... It took " + (java.lang.System.currentTimeMillis() - callStartTime) + " ms");
					}
					
					// The connection returns to the pool before the result is checked, so a call
					// that the controller answered with an error code still leaves a usable
					// connection.
					enqueueIdleConnection(client);
					if (result is ReturnCode || result is ReturnCodeType || result is DriveFirmwareStatus || result is VolumeActionProgress)
					{
						if (result is ReturnCodeType)
						{
							returnValue = ((ReturnCodeType) result).getReturnCode().getValue();
						}
						else if (result is ReturnCode)
						{
							returnValue = ((ReturnCode) result).getValue();
						}
						else if (result is DriveFirmwareStatus)
						{
							// For drive firmware status, overall values 256, 257 and 255 count as
							// success, and 77 also counts as success for procedure 150. For
							// example, 257 becomes 1, while 77 under procedure 151 stays 77 and
							// throws.
							returnValue = ((DriveFirmwareStatus) result).getOverallStatus().getValue();
							if (returnValue == 256 || returnValue == 257 || returnValue == 255 || (procNumber == 150 && returnValue == 77))
							{
								returnValue = 1;
							}
						}
						else if (result is VolumeActionProgress)
						{
							// A percent-complete of -2 (the same value as TRY_ALTERNATE_VALUE) is
							// turned into error 1000; any other value counts as success.
							if (((VolumeActionProgress) result).getPercentComplete() == -2)
							{
								returnValue = 1000;
							}
							else
							{
								returnValue = 1;
							}
						}
						// Only 1, 66 and 263 are accepted. Any other code throws with the
						// procedure number, the connection's destination address and this
						// controller's reference. Results of other types skip this check entirely.
						switch (returnValue)
						{
							
							case 1: 
							case 66: 
							case 263: 
								break;
							
							default: 
                                if (devmgr.trace.Trace.isTracing(0))
                                {
                                    devmgr.trace.Trace.println(0, this.m_ClientName + " RPC command " + procNumber + " returned error code " + returnValue);
                                }
                                ManagementOperationFailedException mofe = new ManagementOperationFailedException(new JALReturnCode(returnValue), procNumber, client.getDestinationIP(), this.m_ControllerRef);
                                throw mofe;
							
						}
					}
					return;
				}
				catch (java.io.IOException iox)
				{
					// An IOException from the call or from createConnection is only traced; the
					// pass ends, and the loop tries another idle connection or address.
					if (devmgr.trace.Trace.isTracing(79))
					{
						devmgr.trace.Trace.println(79, this.m_ClientName + " RPC command " + procNumber + " threw IOException: " + iox.getMessage());
						devmgr.trace.Trace.printStackTrace(79, iox);
					}
				}
				catch (devmgr.versioned.jrpc.RPCError rpcex)
				{
					if (devmgr.trace.Trace.isTracing(79))
					{
						devmgr.trace.Trace.println(79, this.m_ClientName + " RPC command " + procNumber + " threw RPCError: " + rpcex.getMessage());
						devmgr.trace.Trace.printStackTrace(79, rpcex);
					}
					// A timeout closes every idle connection in the pool, so the retry has to open
					// a new connection on the next untried address.
					if ("TIMEOUT".Equals(rpcex.getMessage()))
					{
						closeManagementPaths();
					}
					if ("PROC_UNAVAILABLE".Equals(rpcex.getMessage()))
					{
						// An unavailable procedure fails at once with code 1026 instead of
						// retrying on another path.
						throw createException(1026);
					}
				}
				catch (java.lang.RuntimeException rx)
				{
					if (devmgr.trace.Trace.isTracing(79))
					{
						devmgr.trace.Trace.println(79, this.m_ClientName + " RPC command " + procNumber + " threw RuntimeException: " + rx.getMessage());
						devmgr.trace.Trace.printStackTrace(79, rx);
					}
					// Runtime exceptions are not retried: the connection is closed and the
					// exception propagates after the finally block releases the reservation.
					if (client != null)
					{
						closeConnection(client);
					}
					throw rx;
				}
				finally
				{
					// Each pass of the loop gives back the reservation it took, including the
					// passes that end in continue or that fall through to retry another path.
					this.releaseReservation();
				}
				// Reached only after an IOException or RPCError. The failed connection is closed
				// so it cannot return to the pool, and the loop starts again.
				if (client != null)
				{
					closeConnection(client);
				}
            }
		}
		
		
		[IKVM.Attributes.LineNumberTable((ushort)627)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.net.InetAddress[] getInetAddresses()
		{
			// Returns a snapshot array in list order; later calls to addInetAddresses do not
			// change it.
			return (java.net.InetAddress[]) this.m_InetAddressList.toArray(new java.net.InetAddress[this.m_InetAddressList.size()]);
		}
		
		
		
		
		
		[IKVM.Attributes.SourceFile("SYMbolClient.java")]
		[IKVM.Attributes.InnerClass(null, IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Interface | IKVM.Attributes.Modifiers.Abstract)]
		public interface Factory
		{
			/// <summary>
			/// Builds a client for a discovered controller; getFactory supplies the instance used
			/// when none has been set.
			/// </summary>
			SYMbolClient createClient(DiscoveredController dc);
		}
	}
}
