/*
 * Builds the program's tracing on java.util.logging. Each TraceComponent is a Logger that
 * registers itself with Trace when constructed. Before it builds a message, it checks Trace's
 * global switch and its own level, and it indents text by its group depth. TraceConstants creates
 * a fixed table of components when the type initialises, with component 0 set as the parent of all
 * the rest. PreferenceFileHandler appends each formatted record to a file. TraceConfiguration only
 * carries switches, and LoggerFactory hands out loggers by name.
 */
using java.lang;
using java.util.logging;

namespace devmgr.trace
{
    /// <summary>
    /// One traced part of the program: a logger named by its trace path, registered with Trace
    /// under its tag. Its records go to its own handlers and then to those of "devmgr".
    /// </summary>
    public class TraceComponent : Logger
    {
        private readonly string m_Tag;
        private readonly string m_TracePath;
        private PreferenceFileHandler m_FileHandler;
        /// <summary>
        /// Count of open groups. printToOutput adds two spaces of indent per group, and endGroup
        /// never lets it drop below zero.
        /// </summary>
        private int m_GroupDepth;

        /// <summary>
        /// The logger's name is the trace path, with no resource bundle. Registration with Trace
        /// happens inside the constructor, so Trace sees the object as soon as it exists.
        /// </summary>
        public TraceComponent(string tag, string name, string tracePath)
            : base(tracePath, null)
        {
            m_Tag = tag;
            m_TracePath = tracePath;
            Trace.addComponent(this);
        }

        public virtual string getTag()
        {
            return m_Tag;
        }

        public virtual string getTracePath()
        {
            return m_TracePath;
        }

        /// <summary>
        /// The component's own level, null when it has none.
        /// </summary>
        public virtual Level getLevelValue()
        {
            return getLevel();
        }

        public virtual bool isTracing(Level level)
        {
            // The global switch is checked first. isLoggable compares against the effective level,
            // which comes from the parent when this component has no level of its own.
            return Trace.isEnabled() && isLoggable(level);
        }

        public virtual void println(Level level, string str, params object[] args)
        {
            if (isTracing(level))
            {
                printToOutput(level, true, true, null, str, args);
            }
        }

        public virtual void printBuffer(Level level, string str, byte[] buffer)
        {
            printBuffer(level, str, buffer, 0, buffer.Length);
        }

        public virtual void printBuffer(Level level, string str, byte[] buffer, int offset, int length)
        {
            if (isTracing(level))
            {
                // Copies only the requested slice, so bytesToString sees exactly length bytes. For
                // example, offset 2 and length 3 of a 10-byte buffer give bytes 2 to 4. The copy
                // happens only while tracing, and it throws if offset plus length runs past the
                // buffer.
                byte[] part = new byte[length];
                System.Array.Copy(buffer, offset, part, 0, length);
                printToOutput(level, true, true, null, str + Trace.bytesToString(part), null);
            }
        }

        public virtual void printStackTrace(Level level, System.Exception thrown)
        {
            if (isTracing(level))
            {
                // An empty message carries the exception on the record.
                printToOutput(level, true, true, thrown, "", new object[0]);
            }
        }

        /// <summary>
        /// Messages between startGroup and endGroup are indented one step per open group.
        /// </summary>
        public virtual void startGroup()
        {
            m_GroupDepth++;
        }

        public virtual void endGroup()
        {
            // Clamped at zero, so an extra endGroup does nothing. Without the clamp, a negative
            // depth would make new string(' ', ...) throw in printToOutput.
            m_GroupDepth = System.Math.Max(0, m_GroupDepth - 1);
        }

        /// <summary>
        /// Logs one record; the header names the component.
        /// </summary>
        public virtual void printToOutput(Level level, bool endLine, bool addHeader, System.Exception thrown, string str, object[] args)
        {
            // Two spaces per open group; depth 2 gives four leading spaces.
            str = new string(' ', 2 * m_GroupDepth) + str;
            // With the header, tag "Component5", depth 1 and text "hi" give "[Component5]   hi".
            LogRecord record = new LogRecord(level, addHeader ? "[" + m_Tag + "] " + str : str);
            record.setLoggerName(getName());
            record.setParameters(args);
            record.setThrown(thrown);
            // log applies this logger's level and filter again, then passes the record to its
            // handlers and on to the parent's.
            log(record);
        }

        public virtual void setFileHandler(PreferenceFileHandler handler)
        {
            // Replaces the file handler set earlier, so at most one handler set through this
            // method is attached at a time. Handlers added in other ways stay.
            if (m_FileHandler != null)
            {
                removeHandler(m_FileHandler);
            }
            m_FileHandler = handler;
            addHandler(handler);
        }

        public virtual PreferenceFileHandler getFileHandler()
        {
            return m_FileHandler;
        }

        /// <summary>
        /// Returns the first of this logger's own handlers that is an instance of the class or a
        /// subclass, or null when none is. Handlers of the parent are not searched.
        /// </summary>
        public virtual Handler getHandler(Class handlerClass)
        {
            foreach (Handler handler in getHandlers())
            {
                if (handlerClass.isInstance(handler))
                {
                    return handler;
                }
            }
            return null;
        }

        public virtual void removeAllHandlers()
        {
            foreach (Handler handler in getHandlers())
            {
                removeHandler(handler);
            }
            // Forgets the file handler too, so a later setFileHandler does not try to remove it
            // again.
            m_FileHandler = null;
        }
    }

    /// <summary>
    /// The components the program traces, by index. Component 0 is "devmgr", the parent of the
    /// others; 107 traces errors.
    /// </summary>
    public interface TraceConstants
    {
        /// <summary>
        /// Its first entry is the middle segment of every component's trace path after component 0.
        /// </summary>
        public static readonly string[] CORE_ASSETS = { "CommonComponents" };

        /// <summary>
        /// 108 components, indexes 0 to 107, built when the type initialises; each one registers
        /// with Trace as it is made.
        /// </summary>
        public static readonly TraceComponent[] TRACE_COMPONENTS = createComponents(108);

        private static TraceComponent[] createComponents(int count)
        {
            var components = new TraceComponent[count];
            components[0] = new TraceComponent("devmgr", "devmgr", "devmgr");
            for (int i = 1; i < count; i++)
            {
                // For example, i = 5 gives tag "Component5" and the path DEVMGR_LOGGER_PATH +
                // "CommonComponents.Component5". Index 107 uses the errors tag instead.
                string tag = i == 107 ? Trace.TRACE_ERRORS_STRING : "Component" + i;
                components[i] = new TraceComponent(tag, tag, Trace.DEVMGR_LOGGER_PATH + CORE_ASSETS[0] + "." + tag);
                // The parent is set explicitly, so records of every other component reach
                // component 0's handlers whatever its logger name is.
                components[i].setParent(components[0]);
            }
            return components;
        }
    }

    /// <summary>
    /// Appends trace records to the file its pattern names.
    /// </summary>
    public class PreferenceFileHandler : Handler
    {
        private readonly string m_Pattern;

        public PreferenceFileHandler(string pattern)
        {
            m_Pattern = pattern;
            // Every record this handler writes is formatted by Trace.TraceFormatter.
            setFormatter(new Trace.TraceFormatter());
        }

        public virtual string getPattern()
        {
            return m_Pattern;
        }

        public override void publish(LogRecord record)
        {
            // Checks this handler's own level and filter.
            if (isLoggable(record))
            {
                // Serialises appends from threads sharing this handler, so one record's text is
                // not split by another's.
                lock (this)
                {
                    // Each record opens the file, appends to it and closes it. Nothing stays open,
                    // which is why flush and close have nothing to do.
                    System.IO.File.AppendAllText(m_Pattern, getFormatter().format(record));
                }
            }
        }

        public override void flush()
        {
        }

        public override void close()
        {
        }
    }

    /// <summary>
    /// Trace switches as one object: global tracing, one flag per component, the trace file.
    /// </summary>
    public class TraceConfiguration
    {
        private readonly bool m_GlobalTracing;
        private readonly bool[] m_ComponentTracing;
        private readonly string m_TraceFile;
        private bool m_CacheTracing;

        public TraceConfiguration(bool globalTracing, bool[] componentTracing, string traceFile)
        {
            m_GlobalTracing = globalTracing;
            // Stores the array reference as given, so later changes by the caller show through
            // getComponentTracing.
            m_ComponentTracing = componentTracing;
            m_TraceFile = traceFile;
        }

        public virtual bool getGlobalTracing() { return m_GlobalTracing; }
        public virtual bool[] getComponentTracing() { return m_ComponentTracing; }
        public virtual string getTraceFile() { return m_TraceFile; }
        public virtual bool isCacheTracing() { return m_CacheTracing; }
        /// <summary>
        /// The only switch that can change after construction; it starts false.
        /// </summary>
        public virtual void setCacheTracing(bool value) { m_CacheTracing = value; }
    }

    public static class LoggerFactory
    {
        public static Logger getLogger(string name, bool create)
        {
            // Logger.getLogger returns the logger of that name, creating it if absent.
            return Logger.getLogger(name);
        }
    }
}
