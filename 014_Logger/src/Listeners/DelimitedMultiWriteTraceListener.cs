/*
 * Formats trace events as delimited text into an in-memory stream and appends that text to a log
 * file after every completed line. The base listener writes through a StreamWriter into the
 * MemoryStream that OutputBuffer also holds. WriteLine flushes that writer, then DoWrite copies
 * the written bytes, empties the stream and hands the bytes to SafeWriteOnFilePolling. Two static
 * locks are shared by all instances: one guards copying and resetting the buffer, the other
 * serialises file appends across listeners.
 */
namespace Logger.Listeners
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;

    using Storage.Terms.Properties;

    public class DelimitedMultiWriteTraceListener : DelimitedListTraceListener
    {
        private const int MAX_SIZE_BEFORE_WRITE = 1024;

        private static readonly object StoreTemporaryVariables = new object();

        private static readonly object WriteToFileLock = new object();

        private DelimitedMultiWriteTraceListener(FileInfo logFile, MemoryStream writer)
            : base(writer)
        {
            // The base listener's writer targets this same stream, which is how DoWrite can read
            // what was traced.
            this.OutputBuffer = writer;
            this.LogFile = logFile;
        }

        /// <summary>
        /// Each entry carries timestamp, process id, thread id and date-time columns.
        /// </summary>
        private static TraceOptions TraceOutOptions
        {
            get
            {
                var toOutput = TraceOptions.None;
                toOutput |= TraceOptions.Timestamp;
                toOutput |= TraceOptions.ProcessId;
                toOutput |= TraceOptions.ThreadId;
                toOutput |= TraceOptions.DateTime;

                return toOutput;
            }
        }

        private FileInfo LogFile { get; set; }

        private MemoryStream OutputBuffer { get; set; }

        public override void Flush()
        {
            base.Flush();
        }

        /// <summary>
        /// Text written here reaches the file only when the next WriteLine drains the buffer.
        /// </summary>
        public override void Write(string message)
        {
            base.Write(message);
        }

        public override void WriteLine(string message)
        {
            base.WriteLine(message);
            // Pushes the base writer's pending text into the MemoryStream; without it DoWrite
            // would miss bytes the writer still holds.
            this.Flush();
            this.CheckNeedForWrite();
        }

        internal static DelimitedMultiWriteTraceListener Create(FileInfo logFile)
        {
            var fileStream = new MemoryStream(MAX_SIZE_BEFORE_WRITE * 2);

            // Instances exist only through Create; the Verbose filter lets every event type from
            // Critical through Verbose pass.
            var localListener = new DelimitedMultiWriteTraceListener(logFile, fileStream)
                                    {
                                        Delimiter = Resources.LOGFILE_CSV_DELIMETER,
                                        Filter = new EventTypeFilter(SourceLevels.Verbose),
                                        TraceOutputOptions = TraceOutOptions,
                                    };
            return localListener;
        }

        protected override void Dispose(bool disposing)
        {
            this.Flush();

            base.Dispose(disposing);
        }

        private static void SafeWriteOnFileFileWatcher(FileInfo fileForAction, Action<FileStream> action)
        {
            var gotWrite = new AutoResetEvent(false);
            for (var i = 0; i < 5; i++)
            {
                try
                {
                    using (var fs = File.Open(fileForAction.FullName, FileMode.Append, FileAccess.Write, FileShare.Read))
                    {
                        action(fs);
                    }
                    break;
                }
                catch (IOException)
                {
                    var fsw = new FileSystemWatcher(Path.GetDirectoryName(fileForAction.FullName)) { EnableRaisingEvents = true };
                    fsw.Changed += (o, e) => { if (Path.GetFullPath(e.FullPath) == Path.GetFullPath(fileForAction.FullName)) { gotWrite.Set(); } };
                    gotWrite.WaitOne();
                }
            }
        }

        private static void SafeWriteOnFilePolling(FileInfo fileForAction, Action<Stream> action)
        {
            // With no log file, the drained bytes are dropped.
            if (fileForAction == null)
            {
                return;
            }

            lock (WriteToFileLock)
            {
                // Makes up to 15 attempts with a 100 ms pause after each IOException, about 1.5
                // seconds in all; if all fail, the bytes are not written.
                for (var i = 0; i < 15; i++)
                {
                    try
                    {
                        using (var fs = File.Open(fileForAction.FullName, FileMode.Append, FileAccess.Write, FileShare.Read))
                        {
                            action(fs);
                        }
                        break;
                    }
                    catch (IOException)
                    {
                        Thread.Sleep(100);
                    }
                }
            }
        }

        private void CheckNeedForWrite()
        {
            this.DoWrite();
        }

        private void DoWrite()
        {
            byte[] bufferOutput;
            int bufferPosition;

            this.OutputBuffer.Flush();
            lock (StoreTemporaryVariables)
            {
                bufferOutput = this.OutputBuffer.ToArray();
                // Position, not the array length, marks the end of real data: after a reset the
                // length is 2048 with zero padding, so a 60-byte line yields a 2048-byte array but
                // Position 60.
                bufferPosition = (int)this.OutputBuffer.Position;
                // SetLength(0) moves Position to 0, and re-extending to 2048 leaves it there, so
                // the next line overwrites the padding from the start.
                this.OutputBuffer.SetLength(0);
                this.OutputBuffer.SetLength(MAX_SIZE_BEFORE_WRITE * 2);
            }

            SafeWriteOnFilePolling(
                this.LogFile,
                fs =>
                    {
                        fs.Write(bufferOutput, 0, bufferPosition);
                    });
        }
    }
}
