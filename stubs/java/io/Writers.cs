// Stands in for java.io character writers: Writer, StringWriter and PrintWriter.
namespace java.io
{
	public abstract class Writer : java.lang.Object
	{
		public abstract void write(string str);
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

		public PrintWriter(Writer @out) { this.@out = @out; }

		public override void write(string str) => @out.write(str);
		public virtual void println(string s) => write((s ?? "null") + java.lang.System.lineSeparator());
		public override void close() => @out.close();
	}
}
