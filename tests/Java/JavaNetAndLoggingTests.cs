/*
 * Checks the text forms of java.net addresses and level filtering in java.util.logging. The
 * address tests compare getHostAddress and toString output with Java's forms. The logging tests
 * attach a capturing handler to a parent logger, log through a child or reconfigure LogManager
 * from a properties stream, and read back which records got through. LogManager is shared by the
 * whole process, so the configuration test restores a plain root setup when it ends.
 */
using java.net;
using java.util.logging;
using Xunit;

namespace Storage.Tests.Java
{
    public class JavaNetAndLoggingTests
    {
        [Fact]
        public void InetAddressWritesJavaTextForms()
        {
            InetAddress v4 = InetAddress.getByAddress(new byte[] { 127, 113, 1, 13 });
            Assert.Equal("127.113.1.13", v4.getHostAddress());
            // An address built from bytes alone has no host name, so toString leaves the part
            // before the slash empty.
            Assert.Equal("/127.113.1.13", v4.toString());
            // The sixteen bytes of an IPv4-mapped IPv6 address come back as an IPv4 address, as
            // they do in Java.
            Assert.IsType<Inet4Address>(InetAddress.getByAddress(System.Net.IPAddress.Parse("::ffff:127.0.0.1").GetAddressBytes()));
            // The IPv6 loopback is printed in full, uncompressed form.
            Assert.Equal("0:0:0:0:0:0:0:1", InetAddress.getByName("::1").getHostAddress());
            Assert.Equal("localhost/127.0.0.1", InetAddress.getByName("localhost").toString());
            Assert.Equal(v4, InetAddress.getByName("127.113.1.13"));
        }

        private sealed class Capture : Handler
        {
            public readonly System.Collections.Generic.List<string> Messages = new System.Collections.Generic.List<string>();
            /// <summary>
            /// Checks the handler's own level again, then keeps the level name and the message,
            /// with its parameters filled in, as one string.
            /// </summary>
            public override void publish(LogRecord record) { if (isLoggable(record)) Messages.Add(record.getLevel().getName() + " " + new SimpleFormatter().formatMessage(record)); }
            public override void flush() { }
            public override void close() { }
        }

        private sealed class JustBelowInfo : Level
        {
            /// <summary>
            /// This level sits one below INFO's 800, at 799, so the parent's INFO level must refuse
            /// it.
            /// </summary>
            public JustBelowInfo() : base("", Level.INFO.intValue() - 1) { }
        }

        [Fact]
        public void LoggerFiltersByTheNearestSetLevelAndPassesRecordsUpToParentHandlers()
        {
            java.util.logging.Logger parent = java.util.logging.Logger.getLogger("storage.tests.java");
            java.util.logging.Logger child = java.util.logging.Logger.getLogger("storage.tests.java.child");
            Assert.Same(parent, child.getParent());
            var capture = new Capture();
            parent.addHandler(capture);
            // Keeps records away from the root logger's handlers, so only the capture sees them.
            parent.setUseParentHandlers(false);
            parent.setLevel(Level.INFO);
            // The child has no level of its own, so the parent's INFO decides. FINE (500) and the
            // custom 799 are dropped, and WARNING (900) passes up to the parent's handler.
            child.log(Level.FINE, "dropped");
            child.log(new JustBelowInfo(), "dropped too");
            child.log(Level.WARNING, "kept {0}", new object[] { "warning" });
            // A level set on the child overrides the parent's, and OFF refuses even SEVERE.
            child.setLevel(Level.OFF);
            child.log(Level.SEVERE, "dropped when off");
            Assert.Equal(new[] { "WARNING kept warning" }, capture.Messages);
        }

        private sealed class BytesIn : java.io.InputStream
        {
            private readonly System.IO.MemoryStream bytes;
            public BytesIn(string text) { bytes = new System.IO.MemoryStream(System.Text.Encoding.ASCII.GetBytes(text)); }
            /// <summary>
            /// MemoryStream.ReadByte returns -1 at the end, which is the end-of-stream value
            /// InputStream.read must give.
            /// </summary>
            public override int read() => bytes.ReadByte();
        }

        [Fact]
        public void LogManagerAppliesConfiguredLevelsToExistingAndLaterLoggers()
        {
            LogManager manager = LogManager.getLogManager();
            java.util.logging.Logger existing = java.util.logging.Logger.getLogger("storage.tests.config.a");
            try
            {
                // The text mixes a comment, '=' and ':' separators and spacing. The .level line
                // sets the root to WARNING, which logger c inherits, so INFO is not loggable
                // there.
                manager.readConfiguration(new BytesIn("# trace\n.level = WARNING\nstorage.tests.config.a.level=FINER\nstorage.tests.config.b.level : OFF\n"));
                Assert.Equal("FINER", manager.getProperty("storage.tests.config.a.level"));
                Assert.Same(Level.FINER, existing.getLevel());
                Assert.Same(Level.OFF, java.util.logging.Logger.getLogger("storage.tests.config.b").getLevel());
                Assert.False(java.util.logging.Logger.getLogger("storage.tests.config.c").isLoggable(Level.INFO));
            }
            finally
            {
                // Puts the root back to INFO with a console handler, so later tests see ordinary
                // settings.
                manager.readConfiguration(new BytesIn(".level=INFO\nhandlers=java.util.logging.ConsoleHandler\n"));
            }
        }
    }
}
