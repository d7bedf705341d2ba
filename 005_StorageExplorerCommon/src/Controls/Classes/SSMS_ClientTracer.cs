/*
 * Trace listener that writes each entry, stamped with the current time, to a per-day file under
 * the install path's client trace log directory. The constructor builds the file name, which first
 * runs the roll-over check and the purge of expired daily files, and then opens that file for
 * appending. WriteLine flushes after every entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using Logger;
using StorageExplorer.Common.Resources.PrivateStrings;
using StorageExplorer.Common.Resources.PublicStrings;
using Storage.Terms.Resources;

namespace StorageExplorer.Common.Controls.Classes
{
    using Resources = StorageExplorer.Common.Resources.PrivateStrings.Resources;

    /// <summary>
    /// Trace listener that writes timestamped entries to a dated client trace file.
    /// </summary>
    public class SSMS_ClientTracer : TextWriterTraceListener
    {
        private static readonly string LOG_ENTRY_FORMAT = Resources.LOGFILE_ENTRYFORMAT;
        private TextWriter _traceWriter;
        /// <summary>
        /// The date of the file currently open; GenerateFileName resets it to today.
        /// </summary>
        private DateTime _currentDate = DateTime.Today;

        private string _timestampFormat = Resources.CLIENT_TRACE_TIMESTAMP_FMT;

        public SSMS_ClientTracer(string appName)
        {
            ApplicationName = appName;
            LogDirPath = Path.Combine(RegistryValue.InstallPathName,
                                      Resources.CLIENT_TRACE_LOGS_DIR);
            // Opened in append mode, so restarting on the same day adds to that day's file.
            _traceWriter = new StreamWriter(GenerateFileName(), true);
        }

        public SSMS_ClientTracer() : this(string.Empty)
        {
        }

        private string ApplicationName { get; set; }
        private string LogDirPath { get; set; }

        public override void Write(string value)
        {
            // There is no flush here; text from Write reaches the file at the next WriteLine or
            // when the writer is closed.
            _traceWriter.Write(String.Format(LOG_ENTRY_FORMAT,
                                             DateTime.Now.ToString(_timestampFormat),
                                             value));
        }

        public override void WriteLine(string value)
        {
            _traceWriter.WriteLine(String.Format(LOG_ENTRY_FORMAT,
                                                 DateTime.Now.ToString(_timestampFormat),
                                                 value));
            _traceWriter.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _traceWriter.Close();
            }
        }

        /// <summary>
        /// roll on to next date.
        /// </summary>
        private void CheckRollOver()
        {
            // When the stored date is not today, the writer is closed and a file for the new date
            // is opened and purged. The purge on the line after this block runs in either case.
            if (_currentDate.CompareTo(DateTime.Today) != 0)
            {
                _traceWriter.Close();
                _traceWriter = new StreamWriter(GenerateFileName(), true);

                RemoveOldTraceFiles();
            }
            RemoveOldTraceFiles();
        }

        private string GenerateFileName()
        {
            CheckRollOver();

            string appName = ApplicationName;

            // The separator is added only when a name exists, so "Explorer" becomes "Explorer_"
            // and an empty name adds nothing.
            if (!string.IsNullOrEmpty(ApplicationName))
            {
                appName += "_";
            }

            // Set before the name is formatted, so the file name carries today's date.
            _currentDate = DateTime.Today;

            string log_path = Path.Combine( LogDirPath,
                                           String.Format(Resources.LOGGILE_NAMEFORMAT, 
                                                         _currentDate.ToString(Resources.CLIENT_TRACE_DATESTAMP_FMT),
                                                        appName));
            return (log_path);
        }

        
        /// <summary>
        /// Delete daily files over the registry setting LogFileLifeSpan, where the age is determined
        /// from the file's creation time.
        /// </summary>
        private void RemoveOldTraceFiles()
        {
            long DAILYFILES_LIFESPAN = RegistryValue.LogFileLifeSpan;
            IList<string> DeletedFiles = new List<string>();
            // Only files matching the trace prefix combined with the csv filter are considered for
            // deletion.
            string FILE_FILTER_DAILYLOGS = Resources.CLIENT_TRACE_FILENAME_PREFIX + InternalStrings.FILE_FILTER_CSV;

            string[] files = Directory.GetFiles(LogDirPath, FILE_FILTER_DAILYLOGS);
            foreach (var file in files)
            {
                // A failure on one file writes a warning to the event log and does not stop the
                // loop.
                try
                {
                    DateTime creationTime = File.GetCreationTime(file);
                    TimeSpan span = DateTime.Now.Subtract(creationTime);
                    // TimeSpan.Days counts whole days. With a lifespan of 7, a file created 7 days
                    // 20 hours ago gives 7 and is deleted, and one created 6 days 23 hours ago
                    // gives 6 and is kept.
                    if (span.Days >= DAILYFILES_LIFESPAN)
                    {
                        File.Delete(file);
                        DeletedFiles.Add(file);
                    }
                }
                catch
                {
                    // write a warning to the event log if the delete failed
                    EventLog.WriteEntry(Resources.CLIENT_EVENTLOG_SOURCE,
                          String.Format(Strings.ERROR_DELETE_OLD_TRACE_FILE, file),
                          EventLogEntryType.Warning);
                }
            }
            // All successful deletions are reported together in one information entry, one path
            // per line.
            if (DeletedFiles.Count > 0)
            {
                string deletedList = String.Join(Environment.NewLine, DeletedFiles.ToArray());
                EventLog.WriteEntry(Resources.CLIENT_EVENTLOG_SOURCE,
                String.Format(Strings.CLIENT_LOGFILES_DELETED_LIST, deletedList),
                EventLogEntryType.Information);
            }
        }
    }
}
