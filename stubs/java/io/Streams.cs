// Stands in for java.io byte streams (InputStream, OutputStream, the file and buffered streams, PrintStream) and IKVM's ikvm.io.InputStreamWrapper.
namespace java.io
{
	public abstract class InputStream : java.lang.Object
	{
		public abstract int read();

		public virtual int read(byte[] b) => read(b, 0, b.Length);

		/// Reads up to len bytes; -1 at the end of the stream.
		public virtual int read(byte[] b, int off, int len)
		{
			int n = 0;
			for (; n < len; n++)
			{
				int c = read();
				if (c < 0)
					break;
				b[off + n] = (byte)c;
			}
			return n == 0 && len > 0 ? -1 : n;
		}

		public virtual void close() { }
	}

	public abstract class OutputStream : java.lang.Object
	{
		public abstract void write(int b);

		public virtual void write(byte[] b, int off, int len)
		{
			for (int i = 0; i < len; i++)
				write(b[off + i]);
		}

		public virtual void flush() { }

		public virtual void close() { }
	}

	/// Reads a file (or, from URL.openStream, an assembly resource); CLR I/O errors surface as java.io.IOException.
	public class FileInputStream : InputStream
	{
		private readonly System.IO.Stream stream;

		public FileInputStream(string name) : this(IO.Open(name, System.IO.FileMode.Open, System.IO.FileAccess.Read)) { }

		internal FileInputStream(System.IO.Stream stream) { this.stream = stream; }

		public override int read() => IO.Run(() => stream.ReadByte());

		public override int read(byte[] b, int off, int len)
		{
			if (len == 0)
				return 0;
			int n = IO.Run(() => stream.Read(b, off, len));
			return n == 0 ? -1 : n;
		}

		public override void close() => stream.Dispose();
	}

	public class FileOutputStream : OutputStream
	{
		private readonly System.IO.Stream stream;

		public FileOutputStream(File file) : this(file.getPath()) { }
		public FileOutputStream(string name) { stream = IO.Open(name, System.IO.FileMode.Create, System.IO.FileAccess.Write); }

		public override void write(int b) => IO.Run(() => stream.WriteByte((byte)b));
		public override void write(byte[] b, int off, int len) => IO.Run(() => stream.Write(b, off, len));
		public override void close() => stream.Dispose();
	}

	/// Java buffers here; the streams under these are already buffered, so they pass through.
	public class BufferedInputStream : InputStream
	{
		private readonly InputStream @in;

		public BufferedInputStream(InputStream @in) { this.@in = @in; }
		/// <summary>
		/// The size is ignored and nothing is buffered; Java allocates a buffer of that size and
		/// throws IllegalArgumentException when it is zero or less.
		/// </summary>
		public BufferedInputStream(InputStream @in, int size) { this.@in = @in; }

		public override int read() => @in.read();
		public override int read(byte[] b, int off, int len) => @in.read(b, off, len);
		public override void close() => @in.close();
	}

	/// Passes everything to the stream under it.
	public class FilterOutputStream : OutputStream
	{
		protected OutputStream @out;

		public FilterOutputStream(OutputStream @out) { this.@out = @out; }

		public override void write(int b) => @out.write(b);
		public override void write(byte[] b, int off, int len) => @out.write(b, off, len);
		public override void flush() => @out.flush();
		/// <summary>
		/// Java's FilterOutputStream calls flush before closing the stream under it; here close
		/// goes straight to that stream.
		/// </summary>
		public override void close() => @out.close();
	}

	public class BufferedOutputStream : FilterOutputStream
	{
		public BufferedOutputStream(OutputStream @out) : base(@out) { }
	}

	/// Text output with print/println, over a CLR writer looked up on each call (so System.out follows Console.Out).
	public class PrintStream : OutputStream
	{
		private readonly System.Func<System.IO.TextWriter> writer;

		internal PrintStream(System.Func<System.IO.TextWriter> writer) { this.writer = writer; }

		/// <summary>
		/// The low byte is written as one character to a text writer, so it goes through the
		/// writer's encoding; Java's PrintStream writes the byte itself to the stream under it.
		/// </summary>
		public override void write(int b) => writer().Write((char)(b & 0xff));
		public virtual void println() => writer().WriteLine();
		public virtual void print(string s) => writer().Write(s ?? "null");
		public virtual void println(string s) => writer().WriteLine(s ?? "null");
		public virtual void println(object o) => println(java.lang.String.valueOf(o));
		public override void flush() => writer().Flush();
	}

	internal static class IO
	{
		internal static System.IO.Stream Open(string name, System.IO.FileMode mode, System.IO.FileAccess access) =>
			Run(() => (System.IO.Stream)new System.IO.FileStream(name, mode, access));

		internal static T Run<T>(System.Func<T> action)
		{
			try
			{
				return action();
			}
			catch (System.IO.FileNotFoundException e) { throw new FileNotFoundException(e.Message); }
			catch (System.IO.DirectoryNotFoundException e) { throw new FileNotFoundException(e.Message); }
			catch (System.UnauthorizedAccessException e) { throw new FileNotFoundException(e.Message); }
			catch (System.IO.IOException e) { throw new IOException(e.Message, e); }
		}

		internal static void Run(System.Action action) => Run(() => { action(); return 0; });
	}
}

namespace java.io
{
	/// A CLR stream writing to a java.io.OutputStream.
	public sealed class OutputStreamWrapper : global::System.IO.Stream
	{
		private readonly OutputStream @out;

		public OutputStreamWrapper(OutputStream @out) { this.@out = @out; }

		public override void Write(byte[] buffer, int offset, int count) => @out.write(buffer, offset, count);
		public override void Flush() => @out.flush();
		public override bool CanRead => false;
		public override bool CanSeek => false;
		public override bool CanWrite => true;
		public override long Length => throw new global::System.NotSupportedException();
		public override long Position { get => throw new global::System.NotSupportedException(); set => throw new global::System.NotSupportedException(); }
		public override int Read(byte[] buffer, int offset, int count) => throw new global::System.NotSupportedException();
		public override long Seek(long offset, global::System.IO.SeekOrigin origin) => throw new global::System.NotSupportedException();
		public override void SetLength(long value) => throw new global::System.NotSupportedException();
	}
}

namespace ikvm.io
{
	/// A CLR stream reading a java.io.InputStream.
	public sealed class InputStreamWrapper : global::System.IO.Stream
	{
		private readonly java.io.InputStream @in;

		public InputStreamWrapper(java.io.InputStream @in) { this.@in = @in; }

		public override int Read(byte[] buffer, int offset, int count)
		{
			int n = @in.read(buffer, offset, count);
			return n < 0 ? 0 : n;
		}

		public override bool CanRead => true;
		public override bool CanSeek => false;
		public override bool CanWrite => false;
		public override long Length => throw new global::System.NotSupportedException();
		public override long Position { get => throw new global::System.NotSupportedException(); set => throw new global::System.NotSupportedException(); }
		public override void Flush() { }
		public override long Seek(long offset, global::System.IO.SeekOrigin origin) => throw new global::System.NotSupportedException();
		public override void SetLength(long value) => throw new global::System.NotSupportedException();
		public override void Write(byte[] buffer, int offset, int count) => throw new global::System.NotSupportedException();
	}

}
