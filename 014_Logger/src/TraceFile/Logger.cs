using System;
using System.IO;
using ResourceLib;


namespace Logger.TraceFile
{
    /// <summary>
    /// Enum designating log lovel for the trace
    /// </summary>
    public enum TraceLevel
    {
        INFO = 1,
        ERROR = 2
    }

    /// <summary>
    /// Enum holding trace operation status
    /// </summary>
    public enum TraceStatus
    {
        SUCCESS = 1,
        FAILED = 2,
        UNKNOWN = 3,
        ERROR = FAILED,
        Successful = SUCCESS,
        Failed = FAILED,
        Error = FAILED,
        FAILURE = FAILED,
        OK = SUCCESS,
        GeneralError = FAILED,
        GeneralInformation = SUCCESS,
        Trace = SUCCESS,
        WARNING = 4,
        Warning = WARNING,
        Completed = SUCCESS
    }


    /// <summary>
    /// Entity that allows generation of  a CSV file.  This will be typically used for PoSH Traces.
    /// </summary>
    public abstract class TraceLogger : ILogging
    {
        #region members

        /// <summary>
        /// Delimiter for the CSV file is a tab
        /// </summary>
        public static string DELIMITER = "\t";

        /// <summary>
        /// Holding var for the directory information for the location where the log file will be saved.
        /// </summary>
        private System.IO.DirectoryInfo m_Directory;

        /// <summary>
        /// directory where the log file will be saved
        /// </summary>
        public string m_DirectoryName { get; private set; }

        /// <summary>
        /// name of the log file
        /// </summary>
        public string m_LogName { get; private set; }

        #endregion methods

        #region constructors(s)

        /// <summary>
        /// constructor
        /// </summary>
        public TraceLogger(string LogName)
        {
            //If no directory name is supplied procedd to find the WINDIR environment variable
            String mWinDir;
            // The folder is chosen by OS major version: 5 uses the config folder, 6 the event log
            // folder, anything else the current directory.
            int nMajorVersion = System.Environment.OSVersion.Version.Major;
            mWinDir = System.Environment.GetEnvironmentVariable(LoggerConstants.ENV_WINDIR);


            switch (nMajorVersion)
            {
                case LoggerConstants.WIN_2003_MAJOR_VERSION:
                    {
                        //'2003
                        m_DirectoryName = mWinDir + LoggerConstants.WIN_2003_LOG_DIR;
                        break;
                    }
                case LoggerConstants.WIN_2008_MAJOR_VERSION:
                    {
                        //2008
                        m_DirectoryName = mWinDir + LoggerConstants.WIN_2008_LOG_DIR;
                        break;
                    }
                default:
                    {
                        // Other versions fall back to the process working directory, so the file
                        // location depends on where the process was started.
                        m_DirectoryName = System.Environment.CurrentDirectory;
                        break;
                    }
            }            
             
            
            //we need to grab the directory name once we know where it is
            m_Directory = new DirectoryInfo(m_DirectoryName);
            m_LogName = LogName;
        }

        /// <summary>
        /// constructor + directory name
        /// </summary>
        /// <param name="DirName">directory name</param>
        public TraceLogger(string DirName, string LogName)
        {
            m_DirectoryName = DirName;
            m_LogName = LogName;
           
            // An explicit folder must already exist; it is never created here.
            if (!Directory.Exists(DirName))
            {
                throw new DirectoryNotFoundException(DirName);
            }

            m_Directory = new DirectoryInfo(DirName);
        }

        #endregion constructors(s)

        #region methods

        /// <summary>
        /// generates logfile name
        /// </summary>
        /// <returns></returns>
        protected string GetLogFile()
        {
            // One file per day: a new file name appears when the date changes.
            string FilePath = GetLogFileName();
            
            
            //logfile for the day
            if (File.Exists(FilePath))
            {
                return FilePath;
            }

            // Cleanup and headers run only when the day's file does not exist yet, so headers are
            // written once per file.
            LogFileCleanup();
            WriteColumnHeaders(FilePath);
            return FilePath;
        }

        /// <summary>
        /// Log File Entries
        /// </summary>
        /// <param name="filePath">File path used to write headers</param>
        private void WriteColumnHeaders(string filePath)
        {
            // Append mode means a file created between the existence check and here only gains a
            // second header row.
            StreamWriter mWriteHeaderLog = new StreamWriter(filePath, true);
            
            mWriteHeaderLog.WriteLine(String.Format("{1}{0}{2}{0}{3}{0}{4}{0}{5}{0}{6}",
                TraceLogger.DELIMITER,
                "DATE", "TIME", "OPERATION", "HOST", "OPERATION STATUS", "MESSAGE"));
            mWriteHeaderLog.Close();
        }

        /// <summary>
        /// returns log file name
        /// </summary>
        /// <returns></returns>
        protected string GetLogFileName()
        {
            // The name is folder, log name and date, e.g. "C:\\Logs\\Trace-20240105.csv" for a log
            // name of "Trace".
            return string.Format("{0}\\{1}-{2}.csv",
                m_Directory.ToString(),
                m_LogName,
                GetDateFormat());
        }

        /// <summary>
        /// formats exportable_date for log file
        /// </summary>
        /// <returns></returns>
        protected string GetDateFormat()
        {
            return DateTime.Now.ToString("yyyyMMdd");
        }

        /// <summary>
        /// deletes log files from the directory which are older than 7 days (1 week)
        /// </summary>
        protected void LogFileCleanup()
        {
            // Only files matching the abbreviation prefix and ".csv" are candidates, so trace
            // files with another prefix are never removed here.
            string[] files = Directory.GetFiles(this.m_DirectoryName,Strings.OEM_ABBREVIATION + "*.csv");
            foreach (string file in files)
            {
                try
                {
                    FileInfo fileinfo = new FileInfo(file);
                    // Age is taken from the last write time, not the creation time.
                    DateTime datecreateed = fileinfo.LastWriteTime;
                    datecreateed = datecreateed.AddDays(7);
                    // A file is deleted once its last write is more than 7 days before now.
                    if (datecreateed.CompareTo(System.DateTime.Now) < 0)
                    {
                        File.Delete(fileinfo.ToString());
                    }
                }
                catch (Exception ex)
                {
                    // Failures on one file are reported to the console and the loop continues with
                    // the rest.
                    System.Console.WriteLine(ex.Message);
                    System.Console.WriteLine(ex.InnerException);
                }

            }
        }

        public static string StatusFromEnum(TraceStatus status)
        {
            switch (status)
            {
                case TraceStatus.FAILED:
                    return "Failed";
                case TraceStatus.SUCCESS:
                    return "Success";
                // UNKNOWN and any undefined value fall through to "Unknown result".
                default:
                    break;
            }

            return "Unknown result";
        }

        #endregion methods

        #region ILogging Members

        public abstract void LogInformation(string Operation, TraceStatus Status, string Message);

        public abstract void LogError(string Operation, TraceStatus Status, string Message);

        #endregion
    }
}
