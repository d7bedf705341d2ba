/*
 * Base class for lazily loaded statistics. Subclasses implement DoDataInitialization and call
 * RunDataInitialization at the start of each getter. The data loads once, with the client
 * connected for the load only if it was not already connected. The class also provides a
 * return-code check that throws, a microsecond conversion helper and a lazily created default
 * logger.
 */
using System;
using System.Diagnostics;
using ManagedSYMbol.Client;
using Storage.Terms.Properties;
using StorageTypeLibrary.Units;
using Logger;


namespace ManagedSYMbol.Utility
{
	public abstract class CumulativeStatistics
	{
		private SYMbolClient _Client;
		private ILogger _Logger = null;

	    private bool initialized = false;
		private DateTime _AcquisitionTime;

        public CumulativeStatistics(SYMbolClient client)
		{
			this._Client = client;
		}

        protected abstract void DoDataInitialization();

		protected SYMbolClient Client {
			get { return this._Client; }
		}
		protected ILogger Logger
		{
			get
			{
				if (this._Logger == null)
				{
					this._Logger = GeneralEventLogger.getDefaultLogger();
				}
				return this._Logger;
			}
		}

		public override string ToString()
		{
		    // Until the data has loaded, this returns "Uninitialize" followed by the runtime type
		    // name instead of the default text.
		    if (initialized)
		    {
                return base.ToString();
		    }
		    else
		    {
                return String.Format("Uninitialize {0}", this.GetType().Name);
		    }
		}

        /// <summary>
        /// If the client is disconnected, it connects, loads the data and then calls CleanUp. If
        /// DoDataInitialization throws, initialized stays false and CleanUp is skipped, so the next
        /// getter tries the load again.
        /// </summary>
        protected void RunDataInitialization() {
            if (this.initialized) { return; }

            bool wasConnected = Client.Connected;
            if (!wasConnected) { this.Client.Connect (); }

            // Stamped just before the load begins, so it records when fetching started rather than
            // when it finished.
            _AcquisitionTime = DateTime.Now;
            this.DoDataInitialization ();
            this.initialized = true;

            if (!wasConnected) { this.Client.CleanUp (); }
        }

        protected void checkForOK(global::devmgr.versioned.symbol.ReturnCode retCode)
	    {
			if (retCode.getValue() != global::devmgr.versioned.symbol.ReturnCode._RETCODE_OK)
			{
				handleInvalidReturnCode(retCode);
			}
	    }

        protected TimeSpan MicroSecsToTimeSpan(long micros)
		{
			// Integer division drops sub-millisecond parts: 1999 µs gives 1 ms, and anything under
			// 1000 µs gives zero.
			return TimeSpan.FromMilliseconds(micros / 1000L);
		}

        public DateTime AcquisitionTime
		{
			get { return this._AcquisitionTime; }
		}

		protected static TimeSpan TimeSpanMax(TimeSpan t1, TimeSpan t2)
		{
			// On equal values t2 is returned.
			if ( t1.TotalSeconds > t2.TotalSeconds ) {
				return t1;
			}
			return t2;
		}

		/// <summary>
		/// Writes the formatted error to Trace and then throws a SYMbolException carrying the same
		/// message.
		/// </summary>
		private void handleInvalidReturnCode(global::devmgr.versioned.symbol.ReturnCode retCode)
		{
			string retErrorCode = SYMbolUtility.RetCodeToString(retCode);
			Trace.TraceError(Storage.Terms.Properties.Resources.ERR_SYMBOLCALL_RETCODE, retErrorCode);
			throw new ManagedSYMbol.Exceptions.SYMbolException(String.Format(Storage.Terms.Properties.Resources.ERR_SYMBOLCALL_RETCODE, retErrorCode));
		}

	}
}
