/*
 * Checks the two loggers. PoSHTrace writes a tab-separated daily CSV file under a trace folder
 * taken from WINDIR. GeneralEventLogger hands each record to every trace listener, and each
 * listener applies its own filter.
 */
using System;
using System.IO;
using Logger.TraceFile;
using Xunit;

namespace Storage.Tests.Libraries
{
    public class LoggerTests
    {
        [Fact]
        public void TraceFileGetsOneHeaderThenARowPerEntry()
        {
            // The trace folder lies under %WINDIR%, chosen by the OS major version.
            var windir = Path.Combine(Path.GetTempPath(), "windir");
            // Both folders are created, so the trace folder exists whichever one the version
            // picks.
            Directory.CreateDirectory(windir + "/System32/Winevt/logs");
            Directory.CreateDirectory(windir + "/System32/Config");
            // WINDIR must be set before PoSHTrace is built, because the folder is read from
            // m_DirectoryName right after.
            Environment.SetEnvironmentVariable("WINDIR", windir);
            var trace = new PoSHTrace();
            var file = Path.Combine(trace.m_DirectoryName,
                PoSHTrace.DEBUG_FILE + "-" + DateTime.Now.ToString("yyyyMMdd") + ".csv");
            // A file left over from an earlier run would already hold a header and rows, and the
            // count of three lines (one header plus two entries) would fail.
            File.Delete(file);
            trace.LogInformation("Connect", TraceStatus.SUCCESS, "first");
            trace.LogError("Connect", TraceStatus.FAILED, "second");
            var lines = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("DATE\tTIME\tOPERATION", lines[0]);
            Assert.EndsWith("Connect\t" + PoSHTrace.HOSTNAME + "\tSuccess\tfirst", lines[1]);
            Assert.EndsWith("\tFailed\tsecond", lines[2]);
        }

        [Fact]
        public void LoggerKeepsInformationBesideAWarningListenerAndBracesOfAnException()
        {
            var all = new StringWriter();
            // The first listener takes every event type and the second only warnings and worse.
            // The info record must still reach the first.
            var logger = Logger.GeneralEventLogger.createLogger("test", new System.Diagnostics.TraceListener[]
            {
                new System.Diagnostics.TextWriterTraceListener(all) { Filter = new System.Diagnostics.EventTypeFilter(System.Diagnostics.SourceLevels.All) },
                new System.Diagnostics.TextWriterTraceListener(new StringWriter()) { Filter = new System.Diagnostics.EventTypeFilter(System.Diagnostics.SourceLevels.Warning) },
            });
            logger.Info("collected");
            // The exception text holds a brace while the message has its own {0}. The checks show
            // the exception text is kept as written, not read as a format.
            logger.Error(new Exception("Incorrect syntax near '{'"), "Reading {0}", "E:");
            // Flushing first makes sure the writer holds everything before its text is read.
            logger.Flush();
            Assert.Contains("collected", all.ToString());
            Assert.Contains("Reading E:", all.ToString());
            Assert.Contains("Incorrect syntax near '{'", all.ToString());
        }
    }
}
