using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;
using ManagedSYMbol.Exceptions;
using ManagedSYMbol.Types;
using ManagedSYMbol.Utility;
using Storage.Terms.Properties;
using StorageTypeLibrary.Credential;
using StorageTypeLibrary.Type;
using JavaInetAddress = java.net.InetAddress;
using ILogger = Logger.ILogger;
using Logger.Utilities;

namespace ManagedSYMbol.Client
{
    /// <summary>
    /// For Getting Getting Information from any Storage System
    /// the 'core' communication wrapper
    /// this exposes functions that are useful the the higher levels
    /// of our wrappers
    /// </summary>
    public class SYMbolClient : ArrayClient
    {
        private readonly ILogger tracer = global::Logger.GeneralEventLogger.getDefaultLogger();

        protected static readonly ILogger Logger = global::Logger.GeneralEventLogger.getDefaultLogger();
        /// <summary>
        /// Same default port as ArrayCredential; the two must agree for defaults to match.
        /// </summary>
        private const int DEFAULT_PORT = 2463;
        private static readonly string DEFAULT_PASS = string.Empty;
        private const int NUM_RETRIES_ON_FAIL_PARAM = 10;
        private const int SLEEP_FOR_A_RETRY_CALL = 500;
        /// <summary>
        /// Return code values compared against ReturnCode.getValue(); 29 is the only code that
        /// triggers a retry.
        /// </summary>
        private const int RETCODE_OK = 1;
        private const int RETCODE_RETRY_AVAILABLE = 29;
        private const int RETCODE_AUTHENTICATION_FAILED = 30;

        /// <summary>
        /// Given the list of IpAddress contruct a connection to the 2 controllers,
        /// if possible (return exception if neither connection could be setup) or
        /// throw an exception if they are not controllers of the same array. 
        ///
		/// it is safe to pass null to getClient because we aren't going to authenticate 
		/// into the controller when we initialize, we will set the password later.
        /// </summary>
        /// <param name="ipList"></param>
        /// <returns></returns>
        public static ArrayClient GetClient( List<IPAddress> ipList)
        {
            return GetClient(ipList, DEFAULT_PORT, DEFAULT_PASS);
        }
        /// <summary>
        /// Tries each address in order and keeps the first client that connects; the last failure
        /// is kept as the inner exception.
        /// </summary>
        public static ArrayClient GetClient(List<IPAddress> ipList, int port, string pw)
        {
            ArrayClient client = null;
            // Validation runs before any connection, so a bad list throws before any controller is
            // contacted.
            bool dualIP = (ValidateIPAddresses(ipList) == 2);
            Exception ex = new Exception();
            foreach (IPAddress ip in ipList)
            {
                Trace.Debug("Attempting to connect with {0}", ip);
                try
                {
                    client = new SYMbolClient(ip, (short)port, pw);
                    //SYMbol Connection works
                    break;
                }
                catch (Exception e) { Trace.Info(Resources.ERROR_CONNECTION_TO_CONTROLLER, ip); ex = e; }

            }
            // Reached only when every address failed; ex then holds the last connection error.
            if (client == null) throw new SYMbolException(Resources.ERR_BOTH_IP_CONNECT, ex);
            // With two addresses, both must be the two controllers of the array reached, in either
            // order.
            if (dualIP)
            {
                bool IPValidationResult = ((SYMbolClient)client).ValidateControllerMatch(ipList[0], ipList[1]);
                if (!IPValidationResult)
                {
                    String errorMessage = String.Format(Resources.ERR_IPS_NOT_SAME_ARRAY, ipList[0], ipList[1]);
                    throw new SYMbolException(errorMessage);
                }
            }

            return client;

        }

        /// <summary>
        /// check that one or two distinct ip addresses were given and return how many there are.
        /// </summary>
        /// <param name="ipList"></param>
        /// <returns></returns>
        /// <exception cref="SYMbolException"></exception>
        private static int ValidateIPAddresses(IList<IPAddress> ipList)
        {
            // Only one or two addresses are accepted; an empty list or three or more throws.
            if (ipList.Count > 2 || ipList.Count == 0)
            {
                string errorMessage = string.Format(Resources.ERR_INVALID_NUM_IPS, ipList.Count);
                throw new SYMbolException(errorMessage);
            }
            if (ipList.Count == 1) return 1;
            // Two equal addresses are rejected, since they could not name two controllers.
            if (ipList[0].Equals(ipList[1]))
            {
                string errorMessage = string.Format(Resources.ERR_IPS_NOT_UNIQUE, ipList[0], ipList[1]);
                throw new SYMbolException(errorMessage);
            }
            return ipList.Count;
        }

	    /// <summary>
		/// This is the constructor for the Client.
		/// It also takes a user and will authenticate itself from the beginning the make the calls.
		/// </summary>
		/// <param name="ip">ip addresss of the controller</param>
		/// <param name="port">port for the controller to listen, at least I think that's what it is for.</param>
        /// <param name="pw">password to connect to the SA controller</param>
        public SYMbolClient(IPAddress ip, short port, string pw) : base(ip, port, null, pw)
        {
            // Authentication signs with this address, so it is set before Connect, which may
            // replace it with the one actually reached.
            initialConnectIPAddr = ip; //connect first to the input we were given
            Connect();
        }

        public SYMbolClient(IStorageSystemCredential cred) : base(cred)
        {
        }

        public SYMbolClient(IPAddress ip) : this(ip, DEFAULT_PORT, DEFAULT_PASS){}

        /// <summary>
        /// check to see if we are connected to the Storage System
        /// </summary>
        public override bool Connected { get { return _SYMClient != null; } }

        private ObjectBundle _Bundle;

        /// <summary>
        /// Only a call that itself returns ReturnCode yields a code; any other type returns null,
        /// which disables retrying.
        /// </summary>
        private static ReturnCode DefaultReturnCodeAccessor<TR>(TR returnedVal)
        {
            if (typeof(TR) == typeof(ReturnCode))
            {
                object rc = returnedVal;
                return (ReturnCode)rc;
            }
            return null;
        }

        /// <summary>
        /// the connection to the controller.
        /// </summary>
        public SYMbolAPIClientV1 SYMClient
        {
            get { return _SYMClient; }
        }

        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectBundle Bundle
        {
            get
            {
                // The object graph is fetched once per connection and cached until
                // ClearObjectBundle; when not connected this returns null.
                if (_Bundle == null && Connected)
                {
                    try
                    {
                        using (LogTimer.Start(Trace, string.Format("Getting Object Graph from controller at {0}", IPAddress)))
                        {
                            _Bundle = SYMClient.getObjectGraph();
                        }
                        // Records the configuration generation of the bundle just fetched.
                        ConfigGenNum = _Bundle.getConfigGeneration();
                    }
                    catch (Exception e)
                    {
                        string errorMessage = string.Format(ManagedSYMbol.Properties.Resources.ERR_GRAB_OBJBUNDLE, e.Message);
                        tracer.LogError(ManagedSYMbol.Properties.Resources.OPERATION_RETRVE_OBJ_BINDLE, 
                            global::Logger.TraceFile.TraceStatus.ERROR, errorMessage);
                        throw new SYMbolException(errorMessage, e);
                    }
                }
                return _Bundle;
            }
        }

        private long ConfigGenNum { get; set; }

        private IList<IResetStatisticsListener> ResetStatListeners
        {
            get { return _ResetStatListeners ?? (_ResetStatListeners = new List<IResetStatisticsListener>()); }
        }

        public void AddResetStatisticListener(IResetStatisticsListener listener)
        {
            ResetStatListeners.Add(listener);
        }

        /// <summary>
        /// Attempt to authenticate into the controller with the provied (if any are null we will have them filled by our attempt to
        /// getObjectGraph after initial connect, or by the registry.)
        /// this information.
        /// </summary>
        public void Authenticate()
        {
            AddAuthentication();
        }

        /// <summary>
        /// Call and return a specific value from the storage system, returning typeof(R), and acceptting an accessor function.
        /// This is a simple method which takes a lambda of the specific call you wish to execute against the disk system.
        /// </summary>
        /// <typeparam name="TR"></typeparam>
        /// <param name="accessor"></param>
        /// <returns></returns>
        public TR CallStorageSystem<TR>(Func<SYMbolAPIClientV1, TR> accessor)
        {
            return CallStorageSystem(accessor, false);
        }

        /// <summary>
        /// Call and return a specific value from the storage system, returning typeof(R), and acceptting an accessor function.
        /// This is a simple method which takes a lambda of the specific call you wish to execute against the disk system.
        /// If authenticate is specified then we will erquire that we first authenticate with the controller on the attempted call.
        /// </summary>
        /// <typeparam name="TR"></typeparam>
        /// <param name="accessor"></param>
        /// <param name="authenticate"></param>
        /// <returns></returns>
        public TR CallStorageSystem<TR>(Func<SYMbolAPIClientV1, TR> accessor, bool authenticate)
        {
            return CallStorageSystem(accessor, authenticate, DefaultReturnCodeAccessor);
        }

        /// <summary>
        /// Call and return from the storage system, the specific return type that your accessor Function returns.
        /// this is essentially the closure method you offer a function to this to call and we pass it our SAPi Client Connection. 
		/// <example>
		/// So for example the basic call could be as simple as:
		/// </example>
		/// <code>
		///	 SYMClient.CallStorageSystem(systemClient => systemClient.getObjectGraph());
		/// </code>
		/// <example>
		/// This method is overloaded to authenticate with the controller and optionally take a ReturnStatus wrapper so that the system will
		/// automacially call back into the system based on errors that the Symbol code may return.
		/// </example>
		/// <code>
		///	 SYMClient.CallStorageSystem(systemClient => systemClient.getObjectGraph(), true, (objectGraph => objectGraph.ReturnCode);
		///</code>
		/// This is of course setting up the call tofirst authenticate call to the controller and then will check the return code of the 
		/// object bundle to try again (essentially loop until it gets what it wants or the time of trying is supposed to time out).
		/// </summary>
		/// <typeparam name="TR"></typeparam>
		/// <param name="accessor"></param>
		/// <param name="authenticate"></param>
		/// <param name="getReturnCode"></param>
		/// <returns></returns>
        public TR CallStorageSystem<TR>(Func<SYMbolAPIClientV1, TR> accessor, bool authenticate, Func<TR, ReturnCode> getReturnCode)
        {
            // A call made while disconnected opens a connection just for this call and closes it
            // afterwards, so the connection state is restored.
            bool wasntConnected = !Connected;
            if (wasntConnected)
            {
                Trace.Debug("Not initially connected, connecting..");
                Connect(authenticate);
            }
            TR returnVal = MakeSymbolCall(accessor, authenticate, getReturnCode);
            if (wasntConnected)
            {
                Trace.Debug("We weren't initially connected, we are going to return to that state by calling CleanUp()");
                // Not reached if the call throws, so the temporary connection then stays open.
                CleanUp();
            }
            return returnVal;
        }

        /// <summary>
        /// Repeats the call while the return code asks for a retry, sleeping 500 ms between tries;
        /// with a null getReturnCode it runs exactly once.
        /// </summary>
        private TR MakeSymbolCall<TR>(Func<SYMbolAPIClientV1, TR> accessor, bool authenticate, Func<TR, ReturnCode> getReturnCode)
        {
            TR returnedVal;
            bool needToRetry = false;
            int tryNumber = 0;
            Trace.Debug("calling {0} on storage system", accessor.Method.Name);
            ReturnCode returnCode;
            using (LogTimer.Start(global::Logger.GeneralEventLogger.getDefaultLogger(), string.Format("Calling a method on the controller at {0}", this.IPAddress)))
            {
                do
                {
                    tryNumber++;
                    /**********************Call to the controller***********************/
                    returnedVal = AttemptCall(accessor, authenticate);
                    /**********************Call to the controller***********************/
                    if (getReturnCode != null)
                    {
                        returnCode = getReturnCode(returnedVal);
                        Trace.Debug("ReturnCode from call is {0}", SYMbolUtility.RetCodeToString(returnCode));
                        // Retries stop after the eleventh try, since the limit check is tryNumber
                        // > 10; worst case about 10 sleeps of 500 ms, 5 seconds.
                        needToRetry = NeedRetryForReturnCode(returnCode, tryNumber);
                        if (needToRetry)
                        {
                            Trace.Verbose("Need to retry the call to the controller, this is retry number {0}", tryNumber);
                            // Drops the cached bundle so the next authentication reads a fresh
                            // configuration generation.
                            ClearObjectBundle();
                            Thread.Sleep(SLEEP_FOR_A_RETRY_CALL);
                        }
                    }
                } while (needToRetry);
            }
            return returnedVal;
        }

        private TR AttemptCall<TR>(Func<SYMbolAPIClientV1, TR> accessor, bool authenticate)
        {
            if (authenticate)
            {
                Trace.Debug("Need to authenticate");
                // Authenticates before every attempt, including retries, so each try uses the
                // current bundle's generation.
                Authenticate();
            }
            Trace.Debug("Making call to the controller");
            TR returnedVal;
            using (LogTimer.Start(Trace, "Calling SYMbol Method"))
            {
                returnedVal = accessor(SYMClient);
            }
            return returnedVal;
        }

        private bool NeedRetryForReturnCode(ReturnCode retCode, int tryNumber)
        {
            // A null code means there is nothing to inspect, so no retry.
            if (retCode == null) return false;

            if (tryNumber > NUM_RETRIES_ON_FAIL_PARAM)
            {
                Trace.Verbose("Exceeded the times that we are allowed to call the controller.");
                return false;
            }
            return retCode.getValue() == RETCODE_RETRY_AVAILABLE;
        }

        private void ClearObjectBundle()
        {
            Trace.Debug("Clearing Object Bundle");
            _Bundle = null;
        }

        /// <summary>
        /// validate the library validates a connection to the storage system or
        /// throw an exception if can't.
        /// </summary>
        /// <param name="retCode"></param>
        /// <exception cref="SYMbolException"></exception>
        public void checkForOK(ReturnCode retCode)
		{
			// Throws on a null retCode; callers must pass a real code.
			int val = retCode.getValue();
			if (val != RETCODE_OK)
			{
				if (val == RETCODE_AUTHENTICATION_FAILED)
				{
					String errorMessage = String.Format(Resources.ERR_AUTHENTICATION_FAIL, IPAddress);
				    throw new SYMbolException(errorMessage);
				}
                String errorMessage1 = String.Format(Resources.ERR_SYMBOLCALL_RETCODE, SYMbolUtility.RetCodeToString(retCode));
                throw new SYMbolException(errorMessage1);		
			}
		}


		/// <summary>
		/// close the pipe to the array.
		/// </summary>
		public override void CleanUp()
		{
			// Safe to call repeatedly; closing sets the connection to null so Connected turns
			// false.
			if (_SYMClient != null)
			{
				_SYMClient.close();
                _SYMClient = null;
			}
		}
		
        /// <summary>
		/// connect and Authenticate to the storage system at (Initially Credentials in IP1).
		/// </summary>
		/// <exception cref="SYMbolException"></exception>
        public override void Connect()
		{
            Connect(false);
		}

        /// <summary>
		/// Connect (and Authenticate) to the storage system at IP1 or IP2, whichever succeeds first. If an exception is thrown,
		/// the interface determines whether to try IP2 based on whether there's an IP in the first place and whether a
		/// ConnectException is thrown
		/// Note that this is a dumb client and will always attempt a connection to the specified IP address.
		/// This means that if there are two of the same type of storage system attached to the same subnet, this client
		/// does not automatically know which created the TCP/IP connection. For this reason it is important to specify
		/// a connection to the management IP as that will direct you to the right storage system. 
	    /// </summary>
        /// <param name="authenticate"></param>
        /// <exception cref="SYMbolException"></exception>
        public void Connect(bool authenticate)
        {
            Trace.Debug("Call to SYMbolClient.Connect");
            // Connecting twice throws; CleanUp must come first.
            if (_SYMClient != null)
                throw new SYMbolException(Resources.ERR_ALREADY_CONNECTED);

            // IP1 is tried before IP2; empty or unparsable entries are skipped.
            String[] ipStrings = { Credential.IP1, Credential.IP2 };
            SYMbolAPIClientV1 sapiClient = null;
            foreach (string ipStr in ipStrings)
            {
                if (!string.IsNullOrEmpty(ipStr))
                {
                    IPAddress ipAddress;

                    try
                    {
                        ipAddress = IPAddress.Parse(ipStr);
                    }
                    catch (Exception)
                    {
                        //let it pass this ipAddr from http://msdn.microsoft.com/en-us/library/3ka37zzh(v=vs.71).aspx
                        //I would rather catch the Format exception that promotes poor coding techniques, so whatever
                        continue;
                    }

                    try
                    {
                        sapiClient = ConnectToController(ipAddress, authenticate);
                        // Authentication later signs with the address that actually answered, not
                        // the one first requested.
                        initialConnectIPAddr = ipAddress; //used for authentication
                        break;
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Unable to connect to the controller at the ipaddress of {0} : {1}", ipStr, e.Message);
                    }
                }
            }
            // Both addresses failed or were missing; the message lists both joined by a slash.
            if (sapiClient == null)
            {
                string error = string.Format(Resources.ERROR_CONNECTION_TO_CONTROLLER, string.Join("/", ipStrings)); 
                tracer.LogError(Resources.OPERATION_CONNECT, 
                    global::Logger.TraceFile.TraceStatus.ERROR, error);
                throw new SYMbolException(error);
            }

            // Assigned only after success, so a failed Connect leaves the client disconnected.
            _SYMClient = sapiClient;
        }

        /// <summary>
        /// Worker method - tries to create and attach a connection at the controller identified by ipAddress
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="authenticate"> </param>
        /// <returns></returns>
        /// <exception cref="SYMbolException"></exception>
        private SYMbolAPIClientV1 ConnectToController(IPAddress ipAddress, bool authenticate)
        {
            SYMbolAPIClientV1 retClient = null;
            Trace.Debug("Call to SYMbolClient.Connect");
            // Converts to a Java address because the controller client is a Java library run under
            // IKVM.
            JavaInetAddress jAddress = JavaInetAddress.getByAddress(ipAddress.GetAddressBytes());
            try {
                using (LogTimer.Start(Trace, string.Format("Contacting controller at {0}",  jAddress.toString())))
                {
                    retClient = new SYMbolAPIClientV1(jAddress, Port, true);
                }
                if (authenticate)
                {
                    // AddAuthentication reads SYMClient, so it points at this connection while
                    // authenticating; Connect assigns it for good afterwards.
                    _SYMClient = retClient;
                    initialConnectIPAddr = ipAddress;
                    try
                    {
                        AddAuthentication(); //this is because the flash cache doesn't seem to like the multiple
                    }
                    finally
                    {
                        _SYMClient = null;
                    }
                } //gets in a quick connection.
                return retClient;
            }
            catch (java.lang.Exception)
            {
                //java.lang.Exceptions can not use .Net IDispose pattern.
                if(retClient != null) retClient.close();
                throw;
            }
        }

        private SYMbolAPIClientV1 _SYMClient;
        /// <summary>
        /// @return try to see if this prop works, this is the system that this client is represneting
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public override IStorageSystem StorageSystem
        {
            // Built once from the bundle and kept even after the bundle is cleared or the
            // connection closed.
            get { return _StorageSystem ?? (_StorageSystem = new StorageSystem(Bundle, this)); }
        }

        /// <summary>
        /// Maintenance log from the controllers 
        /// </summary>
        /// <returns></returns>
        public override MaintenanceLog getMaintenanceLog()
        {
			// Called outside the try, so a failure fetching the failure list propagates to the
			// caller.
			FailureTypeList failureList = this.SYMClient.getRecoveryFailureList();
			MaintenanceLog retVal = null;
			try
			{
				retVal = SYMbolRecoveryGuru.GetRecoveryGuruData(failureList, Bundle);
			}
			catch (Exception e)
			{
				tracer.LogError("GetRecoveryGuruData", global::Logger.TraceFile.TraceStatus.ERROR,
					String.Format("Message: {0}\nStack: {1}", e.Message, e.StackTrace));
				// Errors building the log are logged and give null, not an exception.
				return retVal;
			}
			return retVal;
        }

        /// <summary>
        /// grab the WWN of the controller
        /// </summary>
        /// <returns></returns>
        public override string getWWN()
        {
            return this.StorageSystem.WWN.ToString();
        }

        public void notifyResetStatistics()
        {
            foreach (var item in ResetStatListeners)
                item.StatisticsResetOccurred();
        }

        /// <summary>
        /// need to reauthenticate the connection in case
        /// the password changed
        /// </summary>
        public void ReAuthenticate()
        {
            authenticated = false;
            AddAuthentication();
        }

        /// <summary>
        /// ToString Method that describes the StorageSystem client.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return string.Format("Storage System Client for the array with a WWN of {0}", StorageSystem.WWN);
        }

        /// <summary>
        /// validate that the two ip address provided with this call are controllers of the same array.
        /// </summary>
        /// <param name="firstIP">an IP that we expect to be on one controller</param>
        /// <param name="secondIP">The IP supplied that is expected to be on the other controler</param>
        /// <returns></returns>
        public bool ValidateControllerMatch(IPAddress firstIP, IPAddress secondIP)
        {
            // Order-independent check: the two addresses must match the array's two controller
            // addresses in either pairing.
            return (firstIP.Equals(StorageSystem.IP1) && secondIP.Equals(StorageSystem.IP2)) ||
                    (firstIP.Equals(StorageSystem.IP2) && secondIP.Equals(StorageSystem.IP1));
        }

		/// <summary>
		/// Tries to use the password to conduct authentication with the provided symbolclient.
		/// </summary>
		/// <returns>true if valid, if not an exception occurs</returns>
        public bool validatePassword()
        {
            SAIdentifier id = new SAIdentifier();
            id.setWorldWideName(StorageSystem.WWN.asBytes());
            JavaInetAddress jAddress = JavaInetAddress.getByAddress(IPAddress.GetAddressBytes());
            SYMbolAuthGenerator authGenerator = new SYMbolAuthGenerator(jAddress, id);

            // The auth generator is set only for this check and cleared afterwards, so later calls
            // go out unauthenticated until AddAuthentication.
            SYMClient.setAuthGenerator(authGenerator);
            ReturnCode retCode = SYMClient.validatePassword();
            Trace.Debug("ValidatePassword(): " + retCode.getValue());
            SYMClient.setAuthGenerator(null);
            // Only return code 1 counts as valid; any other code gives false rather than an
            // exception.
            return retCode.getValue() == RETCODE_OK;
        }

        private bool authenticated;
		/// <summary>
		/// add the authentication to the connection
		/// </summary>
        private void AddAuthentication()
        {
			// Needs a live connection; the identifier and config generation are both read from the
			// controller.
			SAData saData = SYMClient.getSAData();
            SYMbolAuthGenerator authGenerator
                = new SYMbolAuthGenerator(JavaInetAddress.getByAddress(initialConnectIPAddr.GetAddressBytes()), saData.getSaId());            
            // The generation comes from the cached bundle, fetching it if it was cleared.
            long cfg = Bundle.getConfigGeneration();
			Trace.Verbose("Adding Authentication, ConfigGenNum={0}", cfg);
            authGenerator.setConfigGeneration(cfg);
            // The password is decrypted from the credential at this point.
            authGenerator.setPassword(Credential.Password);

            using (LogTimer.Start(Trace, "Applying Authentication"))
            {
                SYMClient.setAuthGenerator(authGenerator);
            }
            authenticated = true;
        }

        private IList<IResetStatisticsListener> _ResetStatListeners;
        private IStorageSystem _StorageSystem;
        private IPAddress initialConnectIPAddr;

    }
}
