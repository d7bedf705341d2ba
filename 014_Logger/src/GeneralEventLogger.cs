/*
 * Wraps a System.Diagnostics TraceSource whose listeners the caller supplies, or a single console
 * listener when none are given. At construction, and again whenever a listener is added, the
 * listeners' EventTypeFilter levels are folded into an integer mask. The Warning, Verbose, Info
 * and Trace overloads test that mask before formatting or invoking delegates, so messages no
 * listener would accept cost nothing. The Error overloads skip the mask, and the Debug overloads
 * do nothing. Every traced message gets a timestamp prefix, and exception logging writes stack
 * traces straight to the non-event-log listeners after the message.
 */
namespace Logger
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;

    using Logger.EventLog;
    using Logger.Resources;
    using Logger.TraceFile;

    /// <summary>
    /// Implementation of ILogger that encapsulates System.Diagnostics TraceEvents,
    /// TraceLisener and TraceFilters to abstract away the underlying implementation.
    /// 
    /// This Logging implementation helps handle trace logging using System.Diagnostics
    /// while allowing for general extensibility and configurable logging (WriteLine).
    /// </summary>
    public class GeneralEventLogger : ILogger, ILogging
    {
        /// <summary>
        /// Every event from this class is traced with id 0; only the event type tells entries
        /// apart.
        /// </summary>
        private const int TRACE_ID = 0;

        /// <summary>
        /// Time format used to stamp the front of every message in FinalizeStringForLog.
        /// </summary>
        private static readonly string DATETIME_FORMAT = AppStrings.LOGFILE_EVENTDATEFORMAT;
        public static readonly TraceListener ErrorLogListener = new EventLogTraceListener();

        /// <summary>
        /// Private, so instances come only from the static create methods. A null listener array is
        /// replaced by one console listener that accepts everything, so Tracer never starts out
        /// without a listener here.
        /// </summary>
        private GeneralEventLogger(string logName, TraceListener[] listener)
        {
            this.LogName = logName;
            if (listener == null)
            {
                listener = CreateDefaultTraceListeners();
            }

            // The array is copied into a list for CreateTracer, and the mask is computed only
            // after the TraceSource holds the listeners, so it reflects exactly the listeners that
            // will receive events.
            this.Tracer = this.CreateTracer(new List<TraceListener>(listener));

            // SourceLevels values are cumulative bit masks whose bits line up with the
            // TraceEventType flags. For example, SourceLevels.Information is 15, covering Critical
            // 1, Error 2, Warning 4 and Information 8, so each level method can test its own event
            // type with one bitwise AND.
            this.TraceTypeMask = (int)FindMaxEventType(this.Tracer.Listeners);
        }

        /// <summary>
        /// Delegates to the ApplicationData singleton, whose getter resolves the directory once and
        /// creates it on disk if it is missing.
        /// </summary>
        public static DirectoryInfo LoggingDirectory
        {
            get
            {
                return ApplicationData.getAppData().LoggingDirectory;
            }
        }

        public TraceEventType CurrentTraceLevel { get; set; }

        private string LogName { get; set; }

        private TraceSource Tracer { get; set; }

        private int TraceTypeMask { get; set; }

        /// <summary>
        /// Builds a cumulative SourceLevels mask by filling in low bits one at a time until the
        /// lowest set bit of the event type is covered. Example: Warning is 4, so the loop yields
        /// 1, then 3, then 7; 7 &amp; 4 is nonzero, so the result is 7, which is
        /// SourceLevels.Warning and also admits Error and Critical.
        /// </summary>
        public static SourceLevels TraceLevelToSourceLevels(TraceEventType traceLevel)
        {
            int enumValue = (int)traceLevel;
            int sumUpToEnumValue = 0;
            while ((sumUpToEnumValue & enumValue) == 0)
            {
                sumUpToEnumValue <<= 1;
                sumUpToEnumValue |= 1;
            }

            var finalEnum = (SourceLevels)sumUpToEnumValue;
            return finalEnum;
        }

        /// <summary>
        /// Closing the TraceSource flushes and closes its listeners, including any file stream
        /// opened by createFileLogger.
        /// </summary>
        public void Close()
        {
            this.Tracer.Close();
        }

        /// <summary>
        /// The formatted message and the chain of inner-exception messages go through
        /// Error(string), which ignores the mask. The stack traces follow afterwards through
        /// AppendStackTrace.
        /// </summary>
        public void Error(Exception exc, string formatMessage, params object[] args)
        {
            this.Error(string.Format(AppStrings.LOGEVENT_EXCEPTION, string.Format(formatMessage, args), GetNestedInnerExceptionMessages(exc)));
            AppendStackTrace(exc);
        }

        /// <summary>
        /// The mask is recomputed because a new listener can widen it; a listener without an
        /// EventTypeFilter turns it into All.
        /// </summary>
        public void AddTraceListener(TraceListener listener)
        {
            this.Tracer.Listeners.Add(listener);
            this.TraceTypeMask = (int)FindMaxEventType(this.Tracer.Listeners);
        }

        /// <summary>
        /// Forces listeners to clear out memory so that data can be safely accessed
        /// </summary>
        public void Flush()
        {
            this.Tracer.Flush();
        }

        public void Warning(string warnMessage)
        {
            // A warning passes only when the mask has bit 4, which the Warning, Information,
            // Verbose and All masks set. For example, a mask of 3 (Error) drops it.
            if ((this.TraceTypeMask & (int)TraceEventType.Warning) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Warning, TRACE_ID, this.FinalizeStringForLog(warnMessage));
            }
        }

        /// <summary>
        /// The check comes before string.Format, so warnings that are filtered out never pay for
        /// formatting.
        /// </summary>
        public void Warning(string formatMessage, params object[] args)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Warning) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Warning, TRACE_ID, this.FinalizeStringForLog(string.Format(formatMessage, args)));
            }
        }

        /// <summary>
        /// The delegate runs only when the mask admits warnings, so costly message building can be
        /// deferred until it is needed.
        /// </summary>
        public void Warning(Func<string> formatMethod)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Warning) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Warning, TRACE_ID, this.FinalizeStringForLog(formatMethod()));
            }
        }

        public void Warning(string format, params Func<object>[] formatMethod)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Warning) != 0)
            {
                // Each argument delegate is invoked once, in order, and only after the mask check
                // passes; their results become the format arguments.
                var funcs = new List<Func<object>>(formatMethod).ToList();
                var newArgs = funcs.ConvertAll(a => a());

                var theString = string.Format(format, newArgs.ToArray());

                this.Tracer.TraceEvent(TraceEventType.Warning, TRACE_ID, this.FinalizeStringForLog(theString));
            }
        }

        /// <summary>
        /// All Debug overloads ignore their arguments, so delegates passed to them are never
        /// invoked and nothing is written at any level.
        /// </summary>
        public void Debug(string debugMessage)
        {
            //NULL OP
        }

        public void Debug(string formatMessage, params object[] args)
        {
            //NULL OP
        }

        public void Debug(Func<string> formatMethod)
        {
            //NULL OP
        }

        public void Debug(string format, params Func<object>[] formatMethod)
        {
            //NULL OP
        }

        public void Verbose(string debugMessage)
        {
            // Verbose needs bit 16, which among the named SourceLevels only Verbose (31) and All
            // set. A mask of 15 (Information) skips it.
            if ((this.TraceTypeMask & (int)TraceEventType.Verbose) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Verbose, TRACE_ID, this.FinalizeStringForLog(debugMessage));
            }
        }

        public void Verbose(string formatMessage, params object[] args)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Verbose) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Verbose, TRACE_ID, this.FinalizeStringForLog(string.Format(formatMessage, args)));
            }
        }

        public void Verbose(Func<string> formatMethod)
        {
            // This uses the same deferral as the Warning delegate overload: the delegate is not
            // called when verbose output is masked out.
            if ((this.TraceTypeMask & (int)TraceEventType.Verbose) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Verbose, TRACE_ID, this.FinalizeStringForLog(formatMethod()));
            }
        }

        public void Verbose(string format, params Func<object>[] formatMethod)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Verbose) != 0)
            {
                // The arguments are evaluated lazily, one call per delegate, and only when verbose
                // events would be kept.
                var funcs = new List<Func<object>>(formatMethod).ToList();
                var newArgs = funcs.ConvertAll(a => a());

                var theString = string.Format(format, newArgs.ToArray());

                this.Tracer.TraceEvent(TraceEventType.Verbose, TRACE_ID, this.FinalizeStringForLog(theString));
            }
        }

        public void Info(string infoMessage)
        {
            // Information passes for the Information, Verbose and All masks; Warning (7) and lower
            // drop it.
            if ((this.TraceTypeMask & (int)TraceEventType.Information) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Information, TRACE_ID, this.FinalizeStringForLog(infoMessage));
            }
        }

        public void Info(string formatMessage, params object[] args)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Information) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Information, TRACE_ID, this.FinalizeStringForLog(string.Format(formatMessage, args)));
            }
        }

        public void Info(Func<string> formatMethod)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Information) != 0)
            {
                this.Tracer.TraceEvent(TraceEventType.Information, TRACE_ID, this.FinalizeStringForLog(formatMethod()));
            }
        }

        public void Info(string format, params Func<object>[] formatMethod)
        {
            if ((this.TraceTypeMask & (int)TraceEventType.Information) != 0)
            {
                var funcs = new List<Func<object>>(formatMethod).ToList();
                var newArgs = funcs.ConvertAll(a => a());

                var theString = string.Format(format, newArgs.ToArray());

                this.Tracer.TraceEvent(TraceEventType.Information, TRACE_ID, this.FinalizeStringForLog(theString));
            }
        }

        public void Error(string errorMessage)
        {
            // Errors bypass the mask and always reach the TraceSource, whose switch is All. Each
            // listener's own filter still decides whether it writes them.
            this.Tracer.TraceEvent(TraceEventType.Error, TRACE_ID, this.FinalizeStringForLog(errorMessage));
        }

        public void Error(string formatMessage, params object[] args)
        {
            this.Tracer.TraceEvent(TraceEventType.Error, TRACE_ID, this.FinalizeStringForLog(string.Format(formatMessage, args)));
        }

        public void Error(Func<string> formatMethod)
        {
            this.Tracer.TraceEvent(TraceEventType.Error, TRACE_ID, this.FinalizeStringForLog(formatMethod()));
        }

        public void Error(string format, params Func<object>[] formatMethod)
        {
            // Unlike the other delegate overloads, these delegates are invoked on every call,
            // because errors are never masked.
            var funcs = new List<Func<object>>(formatMethod).ToList();
            var newArgs = funcs.ConvertAll(a => a());

            var theString = string.Format(format, newArgs.ToArray());

            this.Tracer.TraceEvent(TraceEventType.Error, TRACE_ID, this.FinalizeStringForLog(theString));
        }

        /// <summary>
        /// WARNING
        ///
        /// This method is very ambient with datatypes and should be 
        /// avoided for clarity.  It should be used as a last-resort 
        /// in-case other methods are not available.  Please add
        /// other methods if possible for a strongly-typed interface.
        /// </summary>
        /// <param name="traceLevel"></param>
        /// <param name="formatMessage"></param>
        public void Trace(TraceEventType traceLevel, string formatMessage)
        {
            // This accepts any TraceEventType. For example, Start is 256, which a mask of 31
            // (Verbose) lacks, so Start events pass only when the mask has the activity-tracing
            // bits or is All.
            if ((this.TraceTypeMask & (int)traceLevel) != 0)
            {
                this.Tracer.TraceEvent(traceLevel, TRACE_ID, this.FinalizeStringForLog(formatMessage));
            }
        }

        public void Trace(TraceEventType traceLevel, string formatMessage, params object[] args)
        {
            if ((this.TraceTypeMask & (int)traceLevel) != 0)
            {
                this.Tracer.TraceEvent(traceLevel, TRACE_ID, this.FinalizeStringForLog(string.Format(formatMessage, args)));
            }
        }

        public void Trace(TraceEventType traceLevel, Func<string> formatMethod)
        {
            if ((this.TraceTypeMask & (int)traceLevel) != 0)
            {
                this.Tracer.TraceEvent(traceLevel, TRACE_ID, this.FinalizeStringForLog(formatMethod()));
            }
        }

        public void Trace(TraceEventType traceLevel, string format, params Func<object>[] formatMethod)
        {
            if ((this.TraceTypeMask & (int)traceLevel) != 0)
            {
                var funcs = new List<Func<object>>(formatMethod).ToList();
                var newArgs = funcs.ConvertAll(a => a());

                var theString = string.Format(format, newArgs.ToArray());

                this.Tracer.TraceEvent(traceLevel, TRACE_ID, this.FinalizeStringForLog(theString));
            }
        }

        /// <summary>
        /// Finds the largest event filter TraceType in a large list of tracelistners
        /// and helps assert the trace seperator/event contract.
        /// This is useful to note that we can't use the SourceSwitch on multiple listeners
        /// but we can simulate that using this mask.
        /// </summary>
        /// <param name="listeners"></param>
        /// <returns></returns>
        private static SourceLevels FindMaxEventType(TraceListenerCollection listeners)
        {
            // Takes the numerically largest filter level, comparing as unsigned so that All (-1,
            // every bit set) beats every other level. Example: listeners filtered at Information
            // (15) and Verbose (31) give 31.
            var maxEventType = SourceLevels.Off;
            foreach (TraceListener listener in listeners)
            {
                if (listener.Filter is EventTypeFilter)
                {
                    var result = ((EventTypeFilter)listener.Filter).EventType;
                    if ((uint)result > (uint)maxEventType)
                    {
                        maxEventType = result;
                    }
                }
                else
                {
                    // This also covers a listener with no filter at all, since it may accept any
                    // event type.
                    return SourceLevels.All; // If one not EventTypeFilter, then don't lose any data
                }
            }

            // Reached with an empty listener collection or with every filter set to Off; the mask
            // then falls back to All rather than silencing every level method.
            if (maxEventType == SourceLevels.Off)
            {
                maxEventType = SourceLevels.All;
            }

            return maxEventType;
        }

        private static TraceListener[] CreateDefaultTraceListeners()
        {
            var traceListeners = new TraceListener[1];
            // The All filter keeps the mask at All, so every level method traces to the console.
            traceListeners[0] = new ConsoleTraceListener { Filter = new EventTypeFilter(SourceLevels.All) };
            return traceListeners;
        }

        public static ILogger createConsoleLogger(string logName, TraceEventType debuglevel)
        {
            // The chosen level is widened to a cumulative mask, so the listener accepts that level
            // and every more severe one. For example, Information gives 15.
            var traceListeners = new ConsoleTraceListener
            {
                Filter = new EventTypeFilter(TraceLevelToSourceLevels(debuglevel))
            };

            return new GeneralEventLogger(logName, new TraceListener[] { traceListeners });
        }

        public static ILogger createFileLogger(string logName, FileInfo file, TraceEventType debuglevel)
        {
            // The listener owns the stream from FileInfo.OpenWrite, which opens or creates the
            // file; Close on the logger closes it.
            var traceListeners = new TextWriterTraceListener(file.OpenWrite())
            {
                Filter = new EventTypeFilter(TraceLevelToSourceLevels(debuglevel))
            };

            return new GeneralEventLogger(logName, new TraceListener[] { traceListeners });
        }

        public static ILogger createLogger(string name, TraceListener[] listeners)
        {
            // Passing null listeners gets the console default from the constructor.
            return new GeneralEventLogger(name, listeners);
        }

        public static ILogger createNullLogger()
        {
            // Stream.Null discards everything written. With no filter set, FindMaxEventType makes
            // the mask All, so messages are still formatted before they are dropped.
            var traceListeners = new TextWriterTraceListener(Stream.Null);
            return new GeneralEventLogger("NULL Logger", new TraceListener[] { traceListeners });
        }

        public static ILogger getDefaultLogger()
        {
            // Returns the one shared logger that ApplicationData builds on first use and keeps in
            // a static field.
            return ApplicationData.getDefaultLogger();
        }

        /// <summary>
        /// Creates a TraceSource with the specified listeners
        /// </summary>
        /// <param name="listeners">The listeners to apply</param>
        /// <returns>A TraceSource with the listeners</returns>
        private TraceSource CreateTracer(IList<TraceListener> listeners)
        {
            // The source switch is set to All so that it never filters; filtering is left to each
            // listener's filter and to the mask.
            var ci = new TraceSource(this.LogName, SourceLevels.All);
            // A new TraceSource normally starts with a DefaultTraceListener, so clearing first
            // sends output only to the given listeners.
            ci.Listeners.Clear();
            ci.Listeners.AddRange(listeners.ToArray());

            return ci;
        }

        public void LogError(string operation, TraceStatus status, string message)
        {
            // Combines status, operation and message into one line and traces it as an unmasked
            // error. The flush makes it reach the listeners before the call returns.
            string compositeMessage = this.GetCompositeMessage(message, status, operation);
            this.Error(compositeMessage);
            this.Flush();
        }

        public void LogException(string operation, Exception e, string message)
        {
            // The exception messages go into the file first, the stack traces are appended afterwards
            var msg = string.Format(AppStrings.LOGEVENT_EXCEPTION, message, GetNestedInnerExceptionMessages(e));
            // The exception text becomes the message part, with a FAILED status, so event-log
            // listeners get one entry without any stack trace.
            var compositeMessage = this.GetCompositeMessage(msg, TraceStatus.FAILED, operation);
            this.Error(compositeMessage);
            this.Flush();

            //Log the stack trace one we have this message up there
            AppendStackTrace(e);
            // The second flush pushes out the stack-trace lines that were written directly to the
            // listeners.
            this.Flush();
        }

        public void LogInformation(string operation, TraceStatus status, string message)
        {
            string compositeMessage = this.GetCompositeMessage(message, status, operation);
            // This is subject to the Information mask and, unlike LogError, is not flushed.
            this.Info(compositeMessage);
        }

        /// <summary>
        /// Debug-level operation results are dropped.
        /// </summary>
        public void LogDebug(string operation, TraceStatus status, string message)
        {
        }

        /// <summary>
        /// Recursively folds the inner-exception chain into one string, with the innermost message
        /// last. Example: exception "A" whose inner exception is "B" gives
        /// LOG_INNEREXCEPTION_FORMAT applied to "A" and "B"; a null exception gives an empty
        /// string.
        /// </summary>
        private static string GetNestedInnerExceptionMessages(Exception e)
        {
            if (e == null)
            {
                return string.Empty;
            }

            if (e.InnerException != null)
            {
                return string.Format(AppStrings.LOG_INNEREXCEPTION_FORMAT, e.Message, GetNestedInnerExceptionMessages(e.InnerException));
            }

            return e.Message;
        }

        private string GetCompositeMessage(string message, TraceStatus status, string operation)
        {
            // Uses the same FORMAT as AbstractEventLogger, so composite messages from both loggers
            // share one layout.
            return string.Format(AbstractEventLogger.FORMAT, TraceLogger.StatusFromEnum(status), operation, message);
        }

        private void AppendStackTrace(Exception e)
        {
            // Write this callstack immediately as a last resort
            foreach (TraceListener listener in this.Tracer.Listeners)
            {
                // Stack traces are not written to the windows event log
                if ((listener is EventLogTraceListener))
                {
                    continue;
                }

                listener.TraceEvent(new TraceEventCache(), this.LogName, TraceEventType.Error, TRACE_ID, AppStrings.LOG_EXCEPTION_STACK_TRACE, e.StackTrace);
            }

            if (e.InnerException != null)
            {
                // last resort on inner exception message
                this.AppendStackTrace(e.InnerException);
            }
        }

        private string FinalizeStringForLog(string stringForLog)
        {
            // Prefixes the message with the current local time, formatted by DATETIME_FORMAT and
            // laid out by LOGFILE_EVENTMSG_PREFIX.
            return string.Format(AppStrings.LOGFILE_EVENTMSG_PREFIX, DateTime.Now.ToString(DATETIME_FORMAT), stringForLog);
        }

        private string FinalizeStringForLogDebug(string stringForLog)
        {
            // Puts a "(DBG):" marker in front of the already timestamped message.
            return "(DBG):" + this.FinalizeStringForLog(stringForLog);
        }
    }
}
