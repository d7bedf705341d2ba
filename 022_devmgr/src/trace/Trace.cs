/*
 * Routes the program's trace output through java.util.logging. The first use of the singleton
 * locates the logging configuration, loads it into the LogManager, and gives each indexed trace
 * component the effective level of its logger path. The configuration comes from the system
 * property, from a copy in the devmgr.datadir directory, or from the bundled resource. Components
 * live both in the indexed TRACE_COMPONENTS table, which the integer-based static methods address,
 * and in a tag-keyed map filled by addComponent, which the string lookups and the bulk enable and
 * reset methods walk. The static m_GlobalTracing and m_CacheTracing flags are shared state that
 * level loading, component registration and the configuration setters all update. The printing
 * entry points pick a level, sometimes expand a printf-style string, and hand off to a component's
 * printToOutput; TraceFormatter renders the resulting records.
 */
using System.Runtime.CompilerServices;
using java.io;
using java.lang;
using java.text;
using java.util;
using java.util.logging;
namespace devmgr.trace
{

	public class Trace : Object, TraceConstants
	{

		/// <summary>
		/// Lazily created singleton; only getTrace assigns it, and it does so under the class lock.
		/// </summary>
		private static Trace m_Trace = null;

		/// <summary>
		/// Level used by the integer-index API for every component except index 79; the static
		/// constructor builds it as one step below INFO.
		/// </summary>
		private static Level OLD_TRACE_LEVEL;

		/// <summary>
		/// Passed as the add-header flag to the printToOutput calls made here, so the legacy entry
		/// points ask for the full record header.
		/// </summary>
		private static bool m_DoAddHeader = true;

		/// <summary>
		/// Whether any tracing is active. enableComponents, setEnabled(true) and the configuration
		/// setters turn it on, and so does any logger or registered component found with a non-OFF
		/// level. setTraceConfiguration, disableAll and setEnabled(false) clear it.
		/// </summary>
		private static bool m_GlobalTracing = false;

		/// <summary>
		/// Only stored and reported: setTraceConfiguration copies it from the configuration, and
		/// getCurrentSettings hands it back.
		/// </summary>
		private static bool m_CacheTracing = false;

		/// <summary>
		/// Tag-keyed registry filled by addComponent. Being a LinkedHashMap, it iterates in
		/// registration order, and a repeated tag replaces the earlier entry.
		/// </summary>
		private static Map m_TraceComponents = new LinkedHashMap();

		static Trace()
		{
			OLD_TRACE_LEVEL = new OldTraceLevel();
		}

		/// <summary>
		/// Digit tables indexed by a nibble value from 0 to 15 in longToHex; its flag argument
		/// picks the upper- or lower-case table.
		/// </summary>
		private static char[] UPPER_DIGIT_TABLE = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};

		private static char[] LOWER_DIGIT_TABLE = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'};

		public const string DOT_STRING = ".";

		public const string DEVMGR_LOGGER_PATH = "devmgr.";

		public const string ROOT_LOGGER_NAME = "";

		/// <summary>
		/// Appended to a logger name to build the LogManager property key read in
		/// initLoggerFromPropertiesFile, so "devmgr" becomes "devmgr.level".
		/// </summary>
		protected internal const string LEVEL_PROPERTY_KEY_SUFFIX = ".level";

		private const string LOGGING_PROPERTIES = "logging.properties";

		/// <summary>
		/// System property consulted by LogManager.readConfiguration();
		/// setLoggingPropertiesLocation fills it in only when it is unset.
		/// </summary>
		public const string LOGGING_CONFIG_FILE = "java.util.logging.config.file";

		public const string TRACE_ERRORS_STRING = "Trace_Errors";

		private const int COPY_BUFFER_SIZE = 2048;

		/// <summary>
		/// Written between bytes by the %r and %R conversions of formatString.
		/// </summary>
		private const char BYTE_SEPARATOR = '.';

		private const bool END_LINE = true;

		private const bool DONT_END_LINE = false;

		/// <summary>
		/// Indexes TRACE_COMPONENTS directly, so an index outside the table throws rather than
		/// returning null.
		/// </summary>
		public static TraceComponent getComponent(int i)
		{
			return TraceConstants.TRACE_COMPONENTS[i];
		}

		/// <summary>
		/// Formatter that produces "&lt;short date&gt; &lt;time&gt; &lt;Class&gt;.&lt;method&gt;
		/// &lt;LEVEL&gt;: (&lt;thread&gt;) &lt;logger&gt;: &lt;message&gt;", where the class part
		/// is the simple name after the last dot.
		/// </summary>
		public class TraceFormatter : java.util.logging.SimpleFormatter
		{

			private java.util.Date mi_CurrentDate;

			/// <summary>
			/// This array holds the same Date instance as mi_CurrentDate. Calling setTime before
			/// each format therefore changes what MessageFormat prints, without rebuilding the
			/// array.
			/// </summary>
			private object[] mi_Arguments;

			private java.text.MessageFormat mi_Formatter;

			private static string LINE_SEPARATOR = java.lang.System.getProperty("line.separator");

			private const string FORMAT = "{0,date,short} {0,time}";

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TraceFormatter()
			{
				mi_CurrentDate = new java.util.Date();
				mi_Arguments = new object[] { mi_CurrentDate };
			}

			/// <summary>
			/// Synchronized because the Date, the argument array and the lazily built MessageFormat
			/// are reused across calls on one formatter instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
			public override string format(java.util.logging.LogRecord lr)
			{
				PrintWriter printWriter = null;

				StringBuffer buffer = new StringBuffer();

				bool addHeader = true;
				bool insertNewLine = true;
				string name;
				// Only a TraceLogRecord can suppress the header or the trailing newline. Ordinary
				// LogRecords always get both and are labelled with the thread doing the
				// formatting.
				if (lr is TraceLogRecord)
				{
					addHeader = ((TraceLogRecord)lr).getDoAddRecordHeader();
					insertNewLine = ((TraceLogRecord)lr).getDoInsertNewLine();
					name = ((TraceLogRecord)lr).getThreadName();
				}
				else
					name = Thread.currentThread().getName();

				if (addHeader)
				{
					mi_CurrentDate.setTime(lr.getMillis());

					StringBuffer dateBuffer = new StringBuffer();

					// Built on the first header and reused afterwards.
					if (mi_Formatter == null)
					{
						mi_Formatter = new MessageFormat(FORMAT);
					}

					mi_Formatter.format(mi_Arguments, dateBuffer, null);
					buffer.append(dateBuffer);

					if (lr.getSourceClassName() != null)
					{
						string className = lr.getSourceClassName();
						// LastIndexOf returns -1 when there is no dot, so the whole name is kept;
						// "devmgr.trace.Trace" becomes "Trace".
						className = className.Substring(className.LastIndexOf('.') + 1);
						buffer.append(" ");
						buffer.append(className);
					}

					if (lr.getSourceMethodName() != null)
					{
						buffer.append('.');
						buffer.append(lr.getSourceMethodName());
						buffer.append(" ");
					}

					buffer.append(lr.getLevel().getLocalizedName());
					buffer.append(": ");

					buffer.append("(");
					buffer.append(name);
					buffer.append(") ");

					buffer.append(lr.getLoggerName());
					buffer.append(": ");
				}

				buffer.append(formatMessage(lr));

				// A thrown exception's stack trace follows the message after a line break.
				if (lr.getThrown() != null)
				{
					try
					{
						buffer.append(LINE_SEPARATOR);

						StringWriter stringWriter = new StringWriter();

						printWriter = new PrintWriter(stringWriter);
						Throwable.instancehelper_printStackTrace(lr.getThrown(), printWriter);

						buffer.append(stringWriter.toString());
					}
					catch (Exception e)
					{
						// A failure while rendering the stack trace is reported through component
						// 107 at WARNING. The record is still returned with whatever text was
						// appended before the failure.
						Trace.getComponent(107).printStackTrace(Level.WARNING, e);
					}
					finally
					{
						// Closing in finally releases the writer whether or not printing
						// succeeded.
						if (printWriter != null)
						{
							printWriter.close();
						}
					}
				}

				// Records created with doInsertNewLine false end without a separator, so the next
				// output continues on the same line.
				if (insertNewLine)
				{
					buffer.append(LINE_SEPARATOR);
				}

				return buffer.toString();
			}

		}

		/// <summary>
		/// LogRecord that carries two rendering switches for TraceFormatter and the name of the
		/// thread that built it.
		/// </summary>
		[System.Serializable]
		internal sealed class TraceLogRecord : java.util.logging.LogRecord
		{
			private bool mi_DoInsertNewLine;

			private bool mi_DoAddRecordHeader;

			private string mi_ThreadName;

			public bool getDoAddRecordHeader()
			{
				return mi_DoAddRecordHeader;
			}

			public bool getDoInsertNewLine()
			{
				return mi_DoInsertNewLine;
			}

			public string getThreadName()
			{
				return mi_ThreadName;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TraceLogRecord(Level level, string message, bool doInsertNewLine, bool doAddRecordHeader)
			: base(level, message)
			{
				mi_DoInsertNewLine = doInsertNewLine;
				mi_DoAddRecordHeader = doAddRecordHeader;

				// Captured at construction, so the header names the thread that created the record
				// even if a handler formats it on another thread.
				mi_ThreadName = Thread.currentThread().getName();
			}

			private TraceLogRecord(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
			{
			}
		}

		/// <summary>
		/// Custom level with an empty name. Its value is INFO's minus one, so a logger set to INFO
		/// filters it out while CONFIG or lower lets it through.
		/// </summary>
		[System.Serializable]
		internal sealed class OldTraceLevel : Level
		{

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OldTraceLevel()
			: this(Level.INFO.intValue() - 1)
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OldTraceLevel(int i)
			: base("", i)
			{
			}

			private OldTraceLevel(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
			{
			}
		}

		/// <summary>
		/// Creates the singleton lazily. Locking on the class object shares the lock with the
		/// static setTraceConfiguration(Level[]). The first call runs the constructor, which loads
		/// the logging properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Trace getTrace()
		{
			Class classTrace = ikvm.@internal.ClassLiteral<Trace>.Value;
			lock (classTrace)
			{
				if (object.ReferenceEquals(m_Trace, null))
				{
					m_Trace = new Trace();
				}
				return m_Trace;
			}
		}

		/// <summary>
		/// With an empty array, every registered component whose own level value is unset goes to
		/// ALL, and the method returns without touching the file handler. Otherwise each listed
		/// index in TRACE_COMPONENTS goes to ALL, and a non-null str attaches a
		/// PreferenceFileHandler built from it to the "devmgr" component.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void enableComponents(int[] iarr, string str)
		{
			m_GlobalTracing = true;

			if (iarr.Length == 0)
			{
				Iterator iterator = m_TraceComponents.values().iterator();

				while (iterator.hasNext())
				{
					TraceComponent component = (TraceComponent)iterator.next();

					// Components whose level value is already set keep it, including those set to
					// OFF.
					if (object.ReferenceEquals(component.getLevelValue(), null))
					{
						component.setLevel(Level.ALL);
					}
				}
				return;
			}

			int num = 0;

			while (num < iarr.Length)
			{
				TraceConstants.TRACE_COMPONENTS[iarr[num]].setLevel(Level.ALL);

				num++;
			}

			if (str != null)
			{
				TraceComponent component = getComponent("devmgr");

				component.setFileHandler(new PreferenceFileHandler(str));
			}
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void println(int i, Level l, string str, params object[] objarr)
		{
			TraceConstants.TRACE_COMPONENTS[i].println(l, str, objarr);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void println(int i, Level l, string str)
		{
			TraceConstants.TRACE_COMPONENTS[i].println(l, str, new object[0]);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3)
		{
			vprintfnew(i, str, new object[] { obj1, obj2, obj3 });
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printStackTrace(int i, Level l, System.Exception t)
		{
			TraceComponent component = TraceConstants.TRACE_COMPONENTS[i];

			// Checking first skips building the record when the level is filtered out.
			if (component.isTracing(l))
			{
				// Sends an empty message and an empty argument array with true as the newline
				// flag; the exception is the content.
				component.printToOutput(l, true, m_DoAddHeader, t, "", new object[] { });
			}
		}

		/// <summary>
		/// An already set java.util.logging.config.file is left as is. Otherwise, when
		/// devmgr.datadir is set, the logging.properties there is used, copied first from the
		/// bundled resource if it is missing. If that copy or property step throws, the property
		/// points at the bundled resource, which is also opened as a stream. Without
		/// devmgr.datadir, the bundled resource is used directly.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void setLoggingPropertiesLocation()
		{
			BufferedInputStream inputStream = null;

			if (java.lang.System.getProperty(LOGGING_CONFIG_FILE) == null)
			{
				string dataDir = java.lang.System.getProperty("devmgr.datadir");

				if (dataDir != null)
				{
					File file = new File(dataDir, LOGGING_PROPERTIES);
					bool copied;
					try
					{
						// An existing file is never overwritten, so local edits to it survive
						// later starts.
						if (!file.exists())
						{
							copyLoggingProperties(file);
						}
						java.lang.System.setProperty(LOGGING_CONFIG_FILE, file.getPath());
						copied = true;
					}
					catch (Exception)
					{
						copied = false;
					}

					if (!copied)
					{
						java.lang.System.err.println("The logging.properties could not be copied from the jar file to the data directory. The properties in the jar file will be used.");
						// The stream opened next is what actually gets read, because
						// readConfiguration(InputStream) is preferred below whenever a stream is
						// open.
						java.lang.System.setProperty(LOGGING_CONFIG_FILE, ikvm.@internal.ClassLiteral<Trace>.Value.getResource(LOGGING_PROPERTIES).getFile());
						try
						{
							inputStream = new BufferedInputStream(ikvm.@internal.ClassLiteral<Trace>.Value.getResource(LOGGING_PROPERTIES).openStream());
						}
						catch (IOException)
						{
							java.lang.System.err.println("The logging.properties could not be opened from the jar file.");
						}
					}
				}
				else
				{
					java.lang.System.setProperty(LOGGING_CONFIG_FILE, ikvm.@internal.ClassLiteral<Trace>.Value.getResource(LOGGING_PROPERTIES).getFile());

					try
					{
						inputStream = new BufferedInputStream(ikvm.@internal.ClassLiteral<Trace>.Value.getResource(LOGGING_PROPERTIES).openStream());
					}
					catch (IOException)
					{
						java.lang.System.err.println("The logging.properties could not be opened from the jar file.");
					}
				}
			}

			try
			{
				LogManager logManager = LogManager.getLogManager();

				// An open resource stream takes precedence; otherwise readConfiguration() loads
				// the file named by the system property.
				if (inputStream != null)
				{
					logManager.readConfiguration(inputStream);
				}
				else
				{
					logManager.readConfiguration();
				}
			}
			catch (Exception)
			{
				// Any failure is only reported on stderr, and tracing setup carries on.
				java.lang.System.err.println("The logging.properties could not be read.  Defaulting to XML output for files and SimpleFormat for the console.");
			}
			finally
			{
				// Closed in finally so the stream is released even when readConfiguration throws.
				if (inputStream != null)
				{
					try
					{
						inputStream.close();
					}
					catch (IOException)
					{
						java.lang.System.err.println("The logging.properties stream from the jar file could not be closed.");
					}
				}
			}
		}

		/// <summary>
		/// Resolves levels from the top down: the root, "devmgr", each "devmgr.&lt;asset&gt;", then
		/// each component's trace path, whose result becomes that component's level. Once any
		/// logger shows a non-OFF effective level, m_GlobalTracing turns on, and every later name
		/// is resolved even without its own ".level" key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void updateComponentTracingFromProperties()
		{
			LogManager logManager = LogManager.getLogManager();

			initLoggerFromPropertiesFile(logManager, "");
			initLoggerFromPropertiesFile(logManager, "devmgr");
			int i = 0;

			while (i < TraceConstants.CORE_ASSETS.Length)
			{
				string loggerName = new StringBuilder().append(DEVMGR_LOGGER_PATH).append(TraceConstants.CORE_ASSETS[i]).toString();

				initLoggerFromPropertiesFile(logManager, loggerName);
				i++;
			}

			i = 0;

			while (i < TraceConstants.TRACE_COMPONENTS.Length)
			{
				string tracePath = TraceConstants.TRACE_COMPONENTS[i].getTracePath();

				// initLoggerFromPropertiesFile returns null when the key is absent and global
				// tracing is still off, so such a component receives a null level.
				TraceConstants.TRACE_COMPONENTS[i].setLevel(initLoggerFromPropertiesFile(logManager, tracePath));
				i++;
			}
		}

		/// <summary>
		/// Private, so instances come only from getTrace. The configuration must be loaded before
		/// levels are read from the LogManager, hence this order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Trace()
		{
			setLoggingPropertiesLocation();
			updateComponentTracingFromProperties();
		}

		/// <summary>
		/// Pads with leading zeros, or keeps only the last j digits of the two's-complement hex.
		/// toHex(5,2) gives "05"; toHex(-1,2) starts from "ffffffff" and keeps "ff"; equal lengths
		/// return the string unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string toHex(int i, int j)
		{
			string hex = Integer.toHexString(i);

			int num = hex.Length;

			if (j > num)
			{
				StringBuffer buffer = new StringBuffer(j);

				int value = j - num;

				while (value > 0)
				{
					buffer.append('0');
					value--;
				}

				hex = buffer.append(hex).toString();
			}
			else if (j < num)
			{
				hex = hex.Substring(num - j);
			}

			return hex;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isTracing(int i, Level l)
		{
			return TraceConstants.TRACE_COMPONENTS[i].isTracing(l);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isTracing(int i)
		{
			// Component 79 is queried at WARNING, and every other index uses OLD_TRACE_LEVEL. The
			// same split recurs in println, print, printBuffer and vprintfnew.
			if (i != 79)
			{
				return isTracing(i, OLD_TRACE_LEVEL);
			}
			else
				return isTracing(i, Level.WARNING);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void println(int i, string str)
		{
			if (i != 79)
			{
				println(i, OLD_TRACE_LEVEL, str);
			}
			else
				println(i, Level.WARNING, str);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printBuffer(int i, Level l, string str, byte[] barr)
		{
			TraceConstants.TRACE_COMPONENTS[i].printBuffer(l, str, barr);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printBuffer(int i1, Level l, string str, byte[] barr, int i2, int i3)
		{
			TraceConstants.TRACE_COMPONENTS[i1].printBuffer(l, str, barr, i2, i3);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void vprintf(int i, string str, object[] objarr)
		{
			vprintfnew(i, str, objarr);
			return;
		}

		/// <summary>
		/// Formatting happens only after the level check passes. The already expanded text is then
		/// sent with a null argument array.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void vprintfnew(int i, string str, params object[] objarr)
		{
			TraceComponent component = TraceConstants.TRACE_COMPONENTS[i];

			Level level;
			if (i != 79)
				level = OLD_TRACE_LEVEL;
			else
				level = Level.WARNING;

			if (component.isTracing(level))
			{
				StringBuffer stringBuf = formatString(str, objarr);
				component.printToOutput(level, true, m_DoAddHeader, null, stringBuf.toString(), (object[])null);
			}
		}

		/// <summary>
		/// Expands a small printf dialect: % then an optional 0 or . flag for zero padding, a
		/// decimal width, then a conversion letter. b, c, o and s print ToString left-aligned; x, X
		/// and d are right-aligned; r and R print a byte array as dotted hex. Any other letter,
		/// including a second %, emits nothing and consumes no argument.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static StringBuffer formatString(string str, object[] objarr)
		{
			StringBuffer buffer = new StringBuffer();

			int argIndex = 0;
			int length = str.Length;
			try
			{
				int i = 0;
				while (i < length)
				{
					char ch = str[i++];
					if (ch != '%')
					{
						buffer.append(ch);
						continue;
					}

					ch = str[i++];
					bool zeroPad = false;
					if (ch == '0' || ch == '.')
					{
						zeroPad = true;
						ch = str[i++];
					}

					int width = 0;
					while (Character.isDigit(ch))
					{
						width *= 10;
						width += Character.digit(ch, 10);
						ch = str[i++];
					}

					switch (ch)
					{
						case 'b':
						case 'c':
						case 'o':
						case 's':
							{
								// Zero padding is ignored here; the width only adds trailing
								// spaces, so "%5s" with "ab" gives "ab   ".
								string text = objarr[argIndex++].ToString();
								buffer.append(text);
								for (int pad = text.Length; pad < width; pad++)
								{
									buffer.append(' ');
								}
								break;
							}
						case 'X':
						case 'x':
							{
								long value = ((Number)objarr[argIndex++]).longValue();
								string hex = longToHex(value, 0, ch == 'X');
								for (int pad = hex.Length; pad < width; pad++)
								{
									buffer.append(zeroPad ? '0' : ' ');
								}
								buffer.append(hex);
								break;
							}
						case 'd':
							{
								long value = ((Number)objarr[argIndex++]).longValue();
								string digits = Long.toString(value);
								// With zero padding, the sign is written first and counted in the
								// width. "%05d" with -42 writes "-", leaves width 4 for "42", and
								// gives "-0042"; "%5d" gives "  -42".
								if (zeroPad && digits[0] == '-' && width > 0)
								{
									buffer.append('-');
									width--;
									digits = digits.Substring(1);
								}
								for (int pad = digits.Length; pad < width; pad++)
								{
									buffer.append(zeroPad ? '0' : ' ');
								}
								buffer.append(digits);
								break;
							}
						case 'R':
						case 'r':
							{
								// C# bytes run from 0 to 255, so each byte yields at most two hex
								// digits. {10, 255, 0} with %r gives "0a.ff.0", because longToHex
								// returns a bare "0" for zero.
								byte[] bytes = (byte[])objarr[argIndex++];
								for (int m = 0; m < bytes.Length; m++)
								{
									if (m > 0)
									{
										buffer.append(BYTE_SEPARATOR);
									}
									buffer.append(longToHex((int)bytes[m], 2, ch == 'R'));
								}
								break;
							}
					}
				}
			}
			catch (System.IndexOutOfRangeException)
			{
				// malformed format string or too few arguments: keep what was formatted so far
			}
			catch (System.InvalidCastException)
			{
				// argument of the wrong type: keep what was formatted so far
			}

			return buffer;
		}

		/// <summary>
		/// An empty string means no file handler is attached to "devmgr". setTraceConfiguration
		/// reads the same empty value as a request for console output.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getFile()
		{
			string traceFile;

			PreferenceFileHandler fileHandler = getComponent("devmgr").getFileHandler();

			if (object.ReferenceEquals(fileHandler, null))
			{
				traceFile = "";
			}
			else
				traceFile = fileHandler.getPattern();

			return traceFile;
		}

		/// <summary>
		/// Turns every registered component OFF and strips its handlers, so setTraceConfiguration
		/// starts from a clean slate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void resetDevmgrLoggers()
		{
			Iterator iterator = m_TraceComponents.values().iterator();

			while (iterator.hasNext())
			{
				TraceComponent component = (TraceComponent)iterator.next();
				component.setLevel(Level.OFF);
				component.removeAllHandlers();
			}
		}

		/// <summary>
		/// True adds a console handler that accepts every level to the "devmgr" component. False
		/// removes the handler that getHandler returns for the ConsoleHandler class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void enableConsole(bool b)
		{
			TraceComponent component = (TraceComponent)m_TraceComponents.get("devmgr");

			if (b)
			{
				ConsoleHandler consoleHandler = new ConsoleHandler();
				consoleHandler.setLevel(Level.ALL);

				component.addHandler(consoleHandler);
			}
			else
				component.removeHandler(component.getHandler(ikvm.@internal.ClassLiteral<ConsoleHandler>.Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TraceComponent getComponent(string str)
		{
			return (TraceComponent)m_TraceComponents.get(str);
		}

		/// <summary>
		/// Emits nibbles least significant first, pads to i digits, then reverses. 0x1F with i=4
		/// goes "f1", then "f100", then "001f". The unsigned shift lets negative values finish
		/// after 16 digits, and zero short-circuits to "0" with no padding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string longToHex(long l, int i, bool flag)
		{
			bool upper = flag;

			StringBuffer buffer = new StringBuffer();

			char[] charArray;
			if (upper == false)
				charArray = LOWER_DIGIT_TABLE;
			else
				charArray = UPPER_DIGIT_TABLE;

			char[] buf = charArray;

			if (l == 0L)
			{
				buffer.append('0');
			}
			else
			{
				while (l != 0L)
				{
					long numVal = l & 15L;
					buffer.append(buf[(int)numVal]);
					l = (long)((ulong)l >> 4);
				}

				int cha = buffer.length();
				while (cha < i)
				{
					buffer.append('0');
					cha++;
				}

				buffer.reverse();
			}

			return buffer.toString();
		}

		/// <summary>
		/// Copies the bundled resource into destFile in 2048-byte chunks. Exceptions propagate, so
		/// setLoggingPropertiesLocation can fall back to the resource.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void copyLoggingProperties(File destFile)
		{
			InputStream inputStream = ikvm.@internal.ClassLiteral<Trace>.Value.getResource(LOGGING_PROPERTIES).openStream();

			BufferedOutputStream outputStream = new BufferedOutputStream(new FileOutputStream(destFile));

			byte[] array = new byte[COPY_BUFFER_SIZE];
			int num = inputStream.read(array);
			try
			{
				// read returns -1 at the end of the stream, which ends the loop.
				while (num > 0)
				{
					outputStream.write(array, 0, num);

					num = inputStream.read(array);
				}
			}
			finally
			{
				inputStream.close();
				outputStream.close();
			}
		}

		/// <summary>
		/// A logger is resolved only if its ".level" key exists or tracing is already on, and its
		/// effective level comes from getDeepLevel. A non-OFF result turns global tracing on and is
		/// noted at FINER on the Trace_Errors logger. Returns null when the logger was skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Level initLoggerFromPropertiesFile(LogManager logManager, string loggerName)
		{
			Level deepLevel = null;

			string property = logManager.getProperty(new StringBuilder().append(loggerName).append(LEVEL_PROPERTY_KEY_SUFFIX).toString());

			if (m_GlobalTracing || property != null)
			{
				deepLevel = getDeepLevel(LoggerFactory.getLogger(loggerName, true));
				if (!deepLevel.equals(Level.OFF))
				{
					m_GlobalTracing = true;

					LoggerFactory.getLogger("devmgr.CommonComponents.Trace_Errors", true).log(Level.FINER, "+++init logger: {0}, {1}", new object[] { loggerName, deepLevel.getName() });
				}
			}

			return deepLevel;
		}

		/// <summary>
		/// Walks up the parent chain to the first explicit level, returning OFF when the chain runs
		/// out. If "devmgr.A" has no level and "devmgr" is FINE, the result is FINE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Level getDeepLevel(Logger logger)
		{
			if (object.ReferenceEquals(logger, null))
			{
				return Level.OFF;
			}
			if (object.ReferenceEquals(logger.getLevel(), null))
			{
				return getDeepLevel(logger.getParent());
			}
			else
				return logger.getLevel();
		}

		/// <summary>
		/// Forces the singleton, and so the configuration loading, into existence before announcing
		/// at INFO through component 107.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void initializeTrace()
		{
			getTrace();
			getComponent(107).println(Level.INFO, "Initialized Trace.", new object[0]);
		}

		/// <summary>
		/// Writes a length prefix, then dotted hex bytes: {10, 255} gives "(2)0a.ff". The sbyte
		/// cast turns 255 into -1, whose "ffffffff" toHex trims to "ff". Null or empty input gives
		/// "".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string bytesToString(byte[] barr)
		{
			StringBuilder strbuild = new StringBuilder();
			if (object.ReferenceEquals(barr, null) || barr.Length < 1)
			{
				return "";
			}
			strbuild.append('(');
			strbuild.append(barr.Length);
			strbuild.append(')');
			int num = 0;
			// The last byte is appended after the loop, so no trailing dot is written.
			while (num < barr.Length - 1)
			{
				strbuild.append(toHex((sbyte)barr[num], 2));
				strbuild.append('.');
				num++;
			}

			strbuild.append(toHex((sbyte)barr[num], 2));
			return strbuild.toString();
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void print(int i, string str)
		{
			if (isTracing(i))
			{
				// Uses the same level split as isTracing(int); it passes false as the newline flag
				// where vprintfnew passes true.
				TraceConstants.TRACE_COMPONENTS[i].printToOutput((i != 79) ? OLD_TRACE_LEVEL : Level.WARNING, false, m_DoAddHeader, null, str, new object[0]);
			}
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void println(int i)
		{
			println(i, "");
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printBuffer(int i, string str, byte[] barr)
		{
			if (i != 79)
			{
				printBuffer(i, OLD_TRACE_LEVEL, str, barr);
			}
			else
				printBuffer(i, Level.WARNING, str, barr);
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printBuffer(int i1, string str, byte[] barr, int i2, int i3)
		{
			printBuffer(i1, (i1 != 79) ? OLD_TRACE_LEVEL : Level.WARNING, str, barr, i2, i3);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printStackTrace(int i, System.Exception t)
		{
			printStackTrace(i, Level.WARNING, t);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void startGroup(int i)
		{
			TraceConstants.TRACE_COMPONENTS[i].startGroup();
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void endGroup(int i)
		{
			TraceConstants.TRACE_COMPONENTS[i].endGroup();
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj)
		{
			object[] objArr = new object[1];
			objArr[0] = obj;

			vprintf(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2)
		{
			object[] objArr = new object[2];
			objArr[0] = obj1;
			objArr[1] = obj2;
			vprintf(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4)
		{
			object[] objArr = new object[4];
			objArr[0] = obj1;
			objArr[1] = obj2;
			objArr[2] = obj3;
			objArr[3] = obj4;
			vprintfnew(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4, object obj5)
		{
			object[] objArr = new object[5];
			objArr[0] = obj1;
			objArr[1] = obj2;
			objArr[2] = obj3;
			objArr[3] = obj4;
			objArr[4] = obj5;
			vprintfnew(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6)
		{
			object[] objArr = new object[6];
			objArr[0] = obj1;
			objArr[1] = obj2;
			objArr[2] = obj3;
			objArr[3] = obj4;
			objArr[4] = obj5;
			objArr[5] = obj6;
			vprintfnew(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7)
		{
			object[] objArr = new object[7];
			objArr[0] = obj1;
			objArr[1] = obj2;
			objArr[2] = obj3;
			objArr[3] = obj4;
			objArr[4] = obj5;
			objArr[5] = obj6;
			objArr[6] = obj7;
			vprintfnew(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8)
		{
			object[] objArr = new object[8];
			objArr[0] = obj1;
			objArr[1] = obj2;
			objArr[2] = obj3;
			objArr[3] = obj4;
			objArr[4] = obj5;
			objArr[5] = obj6;
			objArr[6] = obj7;
			objArr[7] = obj8;
			vprintfnew(i, str, objArr);
			return;
		}

		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void printf(int i, string str, object obj1, object obj2, object obj3, object obj4, object obj5, object obj6, object obj7, object obj8, object obj9)
		{
			// Every printf overload wraps its arguments in order into an array and ends in
			// vprintfnew, some by way of vprintf.
			vprintfnew(i, str, new object[] { obj1, obj2, obj3, obj4, obj5, obj6, obj7, obj8, obj9 });
			return;
		}

		/// <summary>
		/// Takes a snapshot with one flag per TRACE_COMPONENTS entry in table order, true unless
		/// the level is OFF, so a null level counts as enabled. It also records the global flag,
		/// the file pattern from getFile and the cache flag.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TraceConfiguration getCurrentSettings()
		{
			bool[] array = new bool[TraceConstants.TRACE_COMPONENTS.Length];
			int num = 0;

			TraceComponent[] components = TraceConstants.TRACE_COMPONENTS;
			int count = components.Length;
			for (int index = 0; index < count; index++)
			{
				TraceComponent traceComponent = components[index];
				Level level = traceComponent.getLevel();

				array[num] = level != Level.OFF;
				num++;
			}

			TraceConfiguration traceConfiguration = new TraceConfiguration(m_GlobalTracing, array, getFile());

			traceConfiguration.setCacheTracing(m_CacheTracing);

			return traceConfiguration;
		}

		/// <summary>
		/// Applies a snapshot like the one getCurrentSettings returns. Everything is reset first.
		/// If tracing is requested, "devmgr" goes to ALL and writes to the console when the trace
		/// file is "", or to a PreferenceFileHandler otherwise. Then each component flag, by table
		/// index, selects ALL or OFF.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		public virtual void setTraceConfiguration(TraceConfiguration tc)
		{
			bool z = true;

			resetDevmgrLoggers();
			// Cache tracing alone is enough to enable global tracing.
			if (tc.isCacheTracing() || tc.getGlobalTracing() == z)
			{
				TraceComponent component = (TraceComponent)m_TraceComponents.get("devmgr");

				component.setLevel(Level.ALL);

				string traceFile = tc.getTraceFile();

				if (traceFile == "")
				{
					enableConsole(true);
				}
				else
				{
					TraceComponent component2 = component;

					component2.setFileHandler(new PreferenceFileHandler(traceFile));
				}

				m_GlobalTracing = true;
				m_CacheTracing = tc.isCacheTracing();
			}
			else
			{
				m_GlobalTracing = false;
				m_CacheTracing = false;
				getComponent("devmgr").setLevel(Level.OFF);
			}

			bool[] array = tc.getComponentTracing();

			int num = 0;

			while (num < array.Length)
			{
				TraceConstants.TRACE_COMPONENTS[num].setLevel((!array[num]) ? Level.OFF : Level.ALL);

				num++;
			}
		}

		/// <summary>
		/// Assigns levels by table index and sets m_GlobalTracing only when at least one level is
		/// not OFF; an empty array leaves it false.
		/// </summary>
		[System.Obsolete()]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setTraceConfiguration(Level[] larr)
		{
			Class classTrace = ikvm.@internal.ClassLiteral<Trace>.Value;
			lock (classTrace)
			{
				m_GlobalTracing = false;
				int num = 0;

				while (num < larr.Length)
				{
					TraceConstants.TRACE_COMPONENTS[num].setLevel(larr[num]);
					if (!m_GlobalTracing && !larr[num].equals(Level.OFF))
					{
						m_GlobalTracing = true;
					}

					num++;
				}
			}
		}

		/// <summary>
		/// Clears only the flags; component levels and handlers stay as they are.
		/// </summary>
		public static void disableAll()
		{
			m_GlobalTracing = false;
			m_CacheTracing = false;
		}

		/// <summary>
		/// Get the component with the given tag, creating it if
		/// necessary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual TraceComponent getComponent(string str1, string str2, string str3)
		{
			TraceComponent traceComponent;
			TraceComponent component = (TraceComponent)m_TraceComponents.get(str1);

			// The lookup key is str1 alone; str2 and str3 are used only when a new component is
			// constructed.
			if (object.ReferenceEquals(component, null))
			{
				traceComponent = new TraceComponent(str1, str2, str3);
			}
			else
				traceComponent = component;

			return traceComponent;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Map getTraceComponents()
		{
			// Read-only view backed by the live map, so later registrations show up in it.
			return Collections.unmodifiableMap(m_TraceComponents);
		}

		public static bool isEnabled()
		{
			return m_GlobalTracing;
		}

		public static void setEnabled(bool b)
		{
			m_GlobalTracing = b;
		}

		/// <summary>
		/// Index 107 is also where TraceFormatter reports stack-trace failures and where
		/// initializeTrace announces startup.
		/// </summary>
		public static TraceComponent getErrorTraceComponent()
		{
			return TraceConstants.TRACE_COMPONENTS[107];
		}

		/// <summary>
		/// Registers the component under its tag, replacing any earlier one with the same tag.
		/// While global tracing is off, a component that arrives with its own non-OFF level
		/// switches it on and logs that at FINER.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void addComponent(TraceComponent component)
		{
			if (!m_GlobalTracing)
			{
				Level level = component.getLevelValue();

				if (!object.ReferenceEquals(level, null) && !level.equals(Level.OFF))
				{
					m_GlobalTracing = true;

					LoggerFactory.getLogger("devmgr.CommonComponents.Trace_Errors", true).log(Level.FINER, "+++init logger: {0}, {1}", new object[] { component.getName(), level.getName() });
				}
			}

			m_TraceComponents.put(component.getTag(), component);
		}
	}

}
