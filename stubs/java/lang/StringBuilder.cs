// Stands in for java.lang.StringBuilder and java.lang.StringBuffer (one shared body, values appended as Java prints them).
namespace java.lang
{
	public abstract class AbstractStringBuilder<T> : Object where T : AbstractStringBuilder<T>
	{
		private readonly global::System.Text.StringBuilder sb;

		protected AbstractStringBuilder() { sb = new global::System.Text.StringBuilder(); }
		protected AbstractStringBuilder(int capacity) { sb = new global::System.Text.StringBuilder(capacity); }
		protected AbstractStringBuilder(string str) { sb = new global::System.Text.StringBuilder(str); }

		private T Self => (T)this;

		public T append(string str) { sb.Append(str ?? "null"); return Self; }
		public T append(object obj) { sb.Append(String.valueOf(obj)); return Self; }
		public T append(char c) { sb.Append(c); return Self; }
		public T append(int i) { sb.Append(Integer.toString(i)); return Self; }
		public T append(long l) { sb.Append(Long.toString(l)); return Self; }
		public T append(double d) { sb.Append(Double.toString(d)); return Self; }
		public T append(bool b) { sb.Append(Boolean.toString(b)); return Self; }
		public T append(char[] chars) { sb.Append(chars); return Self; }

		public T insert(int offset, string str) { sb.Insert(offset, str ?? "null"); return Self; }
		public T insert(int offset, object obj) { sb.Insert(offset, String.valueOf(obj)); return Self; }
		public T insert(int offset, char c) { sb.Insert(offset, c); return Self; }
		public T insert(int offset, int i) { sb.Insert(offset, Integer.toString(i)); return Self; }

		public T delete(int start, int end)
		{
			end = global::System.Math.Min(end, sb.Length);
			if (start < 0 || start > end)
				throw new StringIndexOutOfBoundsException("start " + start + ", end " + end + ", length " + sb.Length);
			sb.Remove(start, end - start);
			return Self;
		}


		public T reverse()
		{
			// Single chars are reversed, so surrogate pairs come out split, while Java keeps each
			// pair in order.
			char[] chars = sb.ToString().ToCharArray();
			global::System.Array.Reverse(chars);
			sb.Clear().Append(chars);
			return Self;
		}

		public T replace(int start, int end, string str)
		{
			end = global::System.Math.Min(end, sb.Length);
			// With no bounds or null check, bad indexes throw ArgumentOutOfRangeException rather
			// than StringIndexOutOfBoundsException, and a null str inserts nothing where Java
			// throws NullPointerException.
			sb.Remove(start, end - start).Insert(start, str);
			return Self;
		}

		public int length() => sb.Length;
		public override string toString() => sb.ToString();
	}

	public sealed class StringBuilder : AbstractStringBuilder<StringBuilder>
	{
		public StringBuilder() { }
		public StringBuilder(int capacity) : base(capacity) { }
		public StringBuilder(string str) : base(str) { }
	}

	public sealed class StringBuffer : AbstractStringBuilder<StringBuffer>
	{
		public StringBuffer() { }
		public StringBuffer(int capacity) : base(capacity) { }
		public StringBuffer(string str) : base(str) { }
	}
}
