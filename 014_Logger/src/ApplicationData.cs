namespace Logger
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;

    using Logger.Resources;

    using Microsoft.Win32;
    using Storage.Terms.Properties;

    /// <summary>
    /// Global Application data used by the Logging Module.
    /// 
    /// This class holds a static global instance of logger used by code
    /// </summary>
    internal class ApplicationData
    {
        public static readonly string LOG_DISPLAY_NAME = Storage.Terms.Properties.Resources.LOG_SERVER_DISPLAY_NAME;
        public static readonly string LOGNAME = Storage.Terms.Properties.Resources.LOG_SERVER_NAME;
        public static readonly string SOURCE = Storage.Terms.Properties.Resources.LOG_SERVER_SOURCE;
        public static readonly string VENDOR = Storage.Terms.Properties.Resources.VENDOR;

        /// <summary>
        /// Private so that getAppData is the only way to get an instance; it passes LOGNAME as the
        /// product name, which CreateDefaultLogger later uses as the TraceSource name.
        /// </summary>
        private ApplicationData(string productName, string vendor)
        {
            this.ProductName = productName;
            this.Vendor = vendor;
        }

        /// <summary>
        /// Resolved once per process and cached in a static. The order is: a parsable
        /// ApplicationType setting wins, then a stack that passes through the client assembly, and
        /// otherwise SERVICE. The LogFile getter may later force CLIENT.
        /// </summary>
        internal static LoggingSource GlobalLoggingSource
        {
            get
            {
                // Only set once, since this will never change in a running instance of the app
                if (_GlobalLoggingSource == LoggingSource.UNKNOWN)
                {
                    // Try to check if this call is from a client app
                    string stackTrace = new StackTrace().ToString();
                    // The stack is captured on the first call only, so the result depends on which
                    // caller reaches this property first.
                    bool clientOrigin = stackTrace.Contains("StorageExplorer.Common") || stackTrace.Contains("StorageExplorerCommon");

                    // An explicit application type in the configuration takes precedence
                    string appType = ConfigurationSettings.AppSettings["ApplicationType"];
                    // An unparsable value is swallowed and leaves UNKNOWN, so detection falls back
                    // to the stack check below.
                    if (appType != null)
                    {
                        try
                        {
                            // Enum.Parse is case-sensitive here, so the setting must match a
                            // member name exactly. A member named UNKNOWN would also leave
                            // detection to the stack check.
                            _GlobalLoggingSource = (LoggingSource)(Enum.Parse(typeof(LoggingSource), appType));
                        }
                        catch
                        {
                            //Null operation
                        }
                    }

                    // Set the LoggingSource to CLient or Server
                    if (_GlobalLoggingSource == LoggingSource.UNKNOWN)
                    {
                        _GlobalLoggingSource = clientOrigin ? LoggingSource.CLIENT : LoggingSource.SERVICE;
                    }
                }

                return _GlobalLoggingSource;
            }
        }

        /// <summary>
        /// Returns the base directory for logs, ensuring it's created
        /// </summary>
        internal DirectoryInfo LoggingDirectory
        {
            // Built once per instance and created on disk if absent. Create throws if the path
            // cannot be made, and that exception reaches the caller.
            get
            {
                // Allow for nullable to get from registry
                if (_LoggerDirectory == null)
                {
                    // Now we should be assured the first try is either the product data dir or TEMP
                    string loggerRootPath = GetConnectionDirectory(
                        Storage.Terms.Properties.Resources.REGISTRY_PATH_ROOT,
                        Storage.Terms.Properties.Resources.REGISTRY_KEY_INSTALLPATH,
                        GetFallbackLoggingPath());
                    // GetConnectionDirectory always appends a backslash, so the root ends with one
                    // before Path.Combine. With the fallback, for example, the temp path "C:\Temp"
                    // becomes "C:\Temp\" and then gets the log directory name appended.
                    _LoggerDirectory = new DirectoryInfo(Path.Combine(loggerRootPath, Storage.Terms.Properties.Resources.LOG_DIRECTORY_NAME));

                    // Create the directory if it doesn't exist
                    if (!_LoggerDirectory.Exists)
                    {
                        _LoggerDirectory.Create();
                    }
                }

                return _LoggerDirectory;
            }
        }

        /// <summary>
        /// Returns the Delimeter in use log file format
        /// </summary>
        private string Delimeter
        {
            get
            {
                return Storage.Terms.Properties.Resources.LOGFILE_CSV_DELIMETER; 
            }
        }

        /// <summary>
        /// Returns the File info object of the CSV log.
        ///
        /// This method will lazy load the file instance and also
        /// verify that the log file also exists on the Filesystem.
        /// </summary>
        private FileInfo LogFile
        {
            // Resolved once per instance, so the file name keeps the date of first use even if the
            // process runs past midnight.
            get
            {
                if (_LogInfo == null)
                {
                    string filenameFormat = AppStrings.LOGFILENAME_FORMAT;

                    // WARNING Hack GlobalLoggingSource
                    // Check the stack to figure out if this is from a server or client application
                    StackTrace st = new StackTrace();
                    StackFrame[] frames = st.GetFrames();
                    // If any frame belongs to the client assembly, the client file name is used
                    // and the global source is forced to CLIENT, overriding whatever
                    // GlobalLoggingSource resolved.
                    foreach (StackFrame frame in frames)
                    {
                        // Dynamic methods can have a null Module, so "Unknown" stops the
                        // comparison from throwing.
                        string moduleName = frame.GetMethod().Module != null
                            ? frame.GetMethod().Module.Name
                            : "Unknown";
                        if (moduleName.ToLower() == "StorageExplorerCommon.dll".ToLower())
                        {
                            _GlobalLoggingSource = LoggingSource.CLIENT;
                            filenameFormat = "{0}\\SSMSStorageClient-{1}.csv";
                            break;
                        }
                    }

                    // The format receives the directory as {0} and the date string as {1}.
                    _LogInfo = new FileInfo(string.Format(filenameFormat, this.LoggingDirectory, this.GetDateFormat()));

                    // Cleanup runs only when today's file does not exist yet, which in practice is
                    // about once per day per process.
                    if (!_LogInfo.Exists)
                    {
                        // Remove existing log files on server side as files may be getting opened multiple times causing a crahh
                        LogFileCleanup(AppStrings.LOGFILENAME_FILTER);  // remove old server logs
                        LogFileCleanup("SSMSStorageClient*.csv");  // remove old client logs

                        // Create the log file and close it so the appender can use it
                        this._LogInfo.Create().Close();

                        // WriteColumnHeaders closes the writer itself, so the using block only
                        // disposes an already closed stream.
                        using (StreamWriter streamWriter = this._LogInfo.AppendText())
                        {
                            this.WriteColumnHeaders(streamWriter);
                        }
                    }
                }

                return this._LogInfo;
            }
        }

        private string ProductName { get; set; }

        private string Vendor { get; set; }

        /// <summary>
        /// Lazy-loads the Event Logger, allowing for nullable
        /// </summary>
        private System.Diagnostics.EventLog WindowsLog
        {
            // Built once. If creation fails, null is kept and every later access tries again.
            get
            {
                if (_WindowsLog == null)
                {
                    try
                    {
                        // Create the event log and source if they don't exist.
                        // Both checks are done separately.
                        bool skipWriteEntry = true;
                        // The log and the source are checked separately because either one can
                        // exist without the other. Creating the source needs administrative
                        // rights, and that failure is caught below.
                        if (!System.Diagnostics.EventLog.Exists(LOGNAME))
                        {
                            new System.Diagnostics.EventLog(LOGNAME);
                            skipWriteEntry = false;
                        }

                        if (!System.Diagnostics.EventLog.SourceExists(SOURCE))
                        {
                            System.Diagnostics.EventLog.CreateEventSource(SOURCE, LOGNAME);
                            skipWriteEntry = false;
                        }

                        // Logs smaller than 10 MB are raised to 25 MB; larger sizes are left as
                        // they are.
                        this._WindowsLog = new System.Diagnostics.EventLog(LOGNAME) { Source = SOURCE };

                        // Filled up log can really screw up reading if overwritten accidentally
                        if (this._WindowsLog.MaximumKilobytes < 10 * 1024) // 10M
                        {
                            this._WindowsLog.MaximumKilobytes = 25 * 1024; // Extend log to 25M
                        }

                        // Initialize the log to say something
                        if (!skipWriteEntry)
                        {
                            this._WindowsLog.WriteEntry(AppStrings.WINDOWS_LOG_CREATION_SUCCESS, EventLogEntryType.Information);
                        }
                    }
                    catch (Exception e)
                    {
                        // The error is swallowed and null is returned. CreateDefaultLogger then
                        // runs with the file listener only.
                        System.Console.WriteLine(e.Message);

                        // The EvenetLog was null because of an error in creating.
                        // No application log but we should not stop the software.
                    }
                }

                return this._WindowsLog;
            }
        }

        /// <summary>
        /// Lazy singleton without locking, so concurrent first calls can build more than one
        /// instance.
        /// </summary>
        public static ApplicationData getAppData()
        {
            return _AppData ?? (_AppData = new ApplicationData(LOGNAME, VENDOR));
        }
        
        /// <summary>
        /// Both branches currently build the same logger. The branch exists only to separate the
        /// sources.
        /// </summary>
        public static ILogger getDefaultLogger()
        {
            if (_Logger == null)
            {
                if (GlobalLoggingSource == LoggingSource.CLIENT)
                {
                    _Logger = getAppData().CreateDefaultLogger();
                }
                else // could also include Dialog, Devenv and Unknown
                {
                    _Logger = getAppData().CreateDefaultLogger();
                }

                try
                {
                    // Debug is a no-op in GeneralEventLogger, so these startup lines write nothing
                    // at present.
                    _Logger.Debug("Machine Name: {0}", Environment.MachineName);
                }
                catch (Exception e)
                {
                    // The exception is rethrown after being logged, so the caller sees the failure
                    // even though _Logger stays assigned.
                    _Logger.Error("Can't start logging: " + e.Message);
                    throw; //Can't start log
                }

                // Keep on trying to log this info to get debug sessions to have this information
                // in case we can't trace anything else.
                try
                {
                    // There's so many ways to do loggin that we get the assembly and try to instrument it.
                    Assembly dynamicLoggingAssembly = Assembly.GetAssembly(typeof(ApplicationData));
                    _Logger.Debug("The assembly for logging is : {0}", dynamicLoggingAssembly);

                    AssemblyName dynamicLoggingAssemblyName = dynamicLoggingAssembly.GetName();
                    _Logger.Debug("The assembly name for logging is : {0}", dynamicLoggingAssemblyName);

                    _Logger.Debug("Name={0}, Version={1}", dynamicLoggingAssemblyName.Name, dynamicLoggingAssemblyName.Version);
                }
                catch
                {
                    //Null operation
                    //Boom, we're in logging.  :(
                }
            }

            return _Logger;
        }

        /// <summary>
        /// Returns a directory path from the registry, with a fallback to the default path
        /// </summary>
        /// <param name="key">The key to look for</param>
        /// <param name="valueName">The value to check</param>
        /// <param name="defaultReturn">A default to use on failure</param>
        /// <returns>The string path to the file</returns>
        private static string GetConnectionDirectory(string key, string valueName, string defaultReturn)
        {
            // Registry.GetValue returns the default when the value is missing but null when the
            // key is missing, so both cases end at defaultReturn.
            var path = (string)Registry.GetValue(key, valueName, defaultReturn);

            if (path == null)
            {
                path = defaultReturn;
            }

            //Ensure trailing backslash before returning
            return String.Format("{0}\\", path);
        }

        /// <summary>
        /// Returns a directory path to a default TEMP location
        /// </summary>
        /// <returns>The string path to the default TEMP</returns>
        private static string GetFallbackLoggingPath()
        {
            // The trailing separator is trimmed because GetConnectionDirectory appends one.
            var path = System.IO.Path.GetTempPath();
            if (path.EndsWith("\\")) path = path.Substring(0, path.Length - 1);
            return path;
        }

        /// <summary>
        /// Not used by the shown code. The Verbose filter lets every level except ActivityTracing
        /// reach the file.
        /// </summary>
        private ILogger CreateClientLogger()
        {
            //Create a filter for Verbose
            var filter = new EventTypeFilter(SourceLevels.Verbose);

            var listener = new DelimitedListTraceListener(LogFile.FullName);
            listener.Delimiter = Delimeter;
            listener.Filter = filter;
            listener.TraceOutputOptions |= TraceOptions.Timestamp;
            listener.TraceOutputOptions |= TraceOptions.ProcessId;
            listener.TraceOutputOptions |= TraceOptions.ThreadId;
            listener.TraceOutputOptions |= TraceOptions.DateTime;

            var listeners = new[] { listener };

            //Construct a new logger with the file listener
            ILogger logger = GeneralEventLogger.createLogger(ProductName, listeners);
            return logger;
        }

        private ILogger CreateDefaultLogger()
        {
            // The file listener is always present. The event log listener is added only if it
            // could be built.
            var listenerFile = Listeners.DelimitedMultiWriteTraceListener.Create(this.LogFile);

            EventLogTraceListener listenerEvents = null;
            try
            { 
                // The Information filter keeps Verbose traffic out of the Windows event log, while
                // the file still gets everything.
                var windowsLog = this.WindowsLog;
                if (windowsLog != null)
                {
                    listenerEvents = new EventLogTraceListener(windowsLog)
                    {
                        Filter = new EventTypeFilter(SourceLevels.Information)
                    };
                }
            }
            catch
            {
                // Keep a running file log.
                //  Windows Log only for things we really know.
            }

            var listeners = listenerEvents == null
                ? new TraceListener[] { listenerFile }
                : new TraceListener[] { listenerFile, listenerEvents };

            //Construct a new logger with both listeners
            ILogger logger = GeneralEventLogger.createLogger(ProductName, listeners);
            return logger;
        }

        private string GetDateFormat()
        {
            // Uses local time, so the log file name follows the machine's clock and time zone.
            return DateTime.Now.ToString(Storage.Terms.Properties.Resources.LOGFILE_NAME_DATEFORMAT);
        }

        /// <summary>
        /// Cleanups CSV log files in the logging directory that are older than 7 days.
        /// </summary>
        /// <param name="filter"></param>
        private void LogFileCleanup(string filter)
        {
            // Rotate logs out every week, cheapest way to handle this without a service
            string[] logFiles = Directory.GetFiles(this.LoggingDirectory.FullName, filter);
            // A file that is locked or that fails to delete is skipped, and the next cleanup pass
            // tries it again.
            foreach (string logFile in logFiles)
            {
                try
                {
                    // Remove older then 7 days of logs
                    var info = new FileInfo(logFile);
                    var date = info.LastWriteTime;
                    date = date.AddDays(7);
                    if (date.CompareTo(DateTime.Now) < 0)
                    {
                        File.Delete(info.ToString());
                    }
                }
                catch (Exception e)
                {
                    System.Console.WriteLine(e.Message);
                    System.Console.WriteLine(e.InnerException);
                    //Just let the file id held open, next run it will be deleted
                }
            }
        }

        /// <summary>
        /// The column order must match LoggerConstants.CSV_FIELDS. This method also closes the
        /// writer it is given.
        /// </summary>
        private void WriteColumnHeaders(TextWriter logStream)
        {
            // NOTE this format must match the contract in LoggerConstants
            logStream.WriteLine(string.Join(Delimeter, LoggerConstants.CSV_FIELDS));
            logStream.Flush();
            logStream.Close();
        }

        /// <summary>
        /// The global logging instance and directory
        /// </summary>
        private static ApplicationData _AppData;
        private static LoggingSource _GlobalLoggingSource = LoggingSource.UNKNOWN;
        private static ILogger _Logger;

        private DirectoryInfo _LoggerDirectory;
        private FileInfo _LogInfo;

        /// <summary>
        /// The holder for the EventLog, which may be null
        /// </summary>
        private System.Diagnostics.EventLog _WindowsLog;
    }
}
