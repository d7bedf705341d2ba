// Stands in for java.io character streams: Writer, StringWriter, PrintWriter, BufferedWriter, Reader, StringReader and BufferedReader.
namespace java.io
{
	public abstract class Writer : java.lang.Object
	{
		public abstract void write(string str);
		public virtual void flush() { }
		public virtual void close() { }
	}

	public class StringWriter : Writer
	{
		private readonly System.Text.StringBuilder buffer = new System.Text.StringBuilder();

		public override void write(string str) => buffer.Append(str);
		public override string toString() => buffer.ToString();
	}

	public class PrintWriter : Writer
	{
		private readonly Writer @out;

		private readonly OutputStream stream;
		private readonly bool autoFlush;

		public PrintWriter(Writer @out) { this.@out = @out; }

		/// Text to a byte stream as UTF-8; with autoFlush, println flushes.
		public PrintWriter(OutputStream @out, bool autoFlush)
		{
			stream = @out;
			this.autoFlush = autoFlush;
		}

		public override void write(string str)
		{
			if (stream == null)
			{
				@out.write(str);
				return;
			}
			byte[] bytes = System.Text.Encoding.UTF8.GetBytes(str);
			stream.write(bytes, 0, bytes.Length);
			// Any write whose text ends with the line separator flushes here, while Java's
			// PrintWriter flushes only on println, printf and format.
			if (autoFlush && str.EndsWith(java.lang.System.lineSeparator()))
				stream.flush();
		}

		public override void flush()
		{
			if (stream == null)
				@out.flush();
			else
				stream.flush();
		}

		public virtual void println(string s) => write((s ?? "null") + java.lang.System.lineSeparator());
		public override void close()
		{
			if (stream == null)
				@out.close();
			else
				stream.close();
		}
	}

	/// <summary>
	/// Nothing is buffered: each call goes straight to the wrapped writer, unlike Java's
	/// BufferedWriter, which holds text until flush, close or a full buffer.
	/// </summary>
	public class BufferedWriter : Writer
	{
		private readonly Writer @out;

		public BufferedWriter(Writer @out) { this.@out = @out; }

		public override void write(string str) => @out.write(str);
		public virtual void newLine() => @out.write(java.lang.System.lineSeparator());
		public override void flush() => @out.flush();
		public override void close() => @out.close();
	}

	public abstract class Reader : java.lang.Object
	{
		/// The next character, or -1 at the end.
		public abstract int read();
		public virtual void close() { }
	}

	public class StringReader : Reader
	{
		private readonly string text;
		private int next;

		public StringReader(string s) { text = s; }

		public override int read() => next < text.Length ? text[next++] : -1;
	}

	public class BufferedReader : Reader
	{
		private readonly Reader @in;
		private int pushedBack = -2;

		public BufferedReader(Reader @in) { this.@in = @in; }

		public override int read()
		{
			int c = pushedBack != -2 ? pushedBack : @in.read();
			pushedBack = -2;
			return c;
		}

		/// A line without its terminator ("\n", "\r" or "\r\n"); null at the end.
		public virtual string readLine()
		{
			int c = read();
			if (c < 0)
				return null;
			var line = new System.Text.StringBuilder();
			for (; c >= 0 && c != '\n' && c != '\r'; c = read())
				line.Append((char)c);
			if (c == '\r')
			{
				int after = read();
				if (after != '\n')
					pushedBack = after;
			}
			return line.ToString();
		}

		public override void close() => @in.close();
	}
}
