// Stands in for java.util.EventObject, StringTokenizer, TreeSet, HashSet and the java.util exceptions.
using System.Runtime.Serialization;

namespace java.util
{
	[System.Serializable]
	public class EventObject : java.lang.Object
	{
		[System.NonSerialized]
		protected object source;

		public EventObject(object source) { this.source = source ?? throw new java.lang.IllegalArgumentException("null source"); }

		protected EventObject(SerializationInfo info, StreamingContext context) { }

		public override string toString() => GetType().FullName + "[source=" + java.lang.String.valueOf(source) + "]";
	}

	/// <summary>
	/// Offers only the Enumeration methods; Java's hasMoreTokens, nextToken and countTokens are
	/// absent.
	/// </summary>
	public class StringTokenizer : java.lang.Object, Enumeration
	{
		private readonly string str;
		private readonly string delimiters;
		private int position;

		public StringTokenizer(string str) : this(str, " \t\n\r\f") { }
		public StringTokenizer(string str, string delim) { this.str = str; delimiters = delim; }

		private int skip(int i)
		{
			while (i < str.Length && delimiters.IndexOf(str[i]) >= 0)
				i++;
			return i;
		}

		public bool hasMoreElements() => skip(position) < str.Length;

		public object nextElement()
		{
			position = skip(position);
			if (position >= str.Length)
				throw new NoSuchElementException();
			int start = position;
			while (position < str.Length && delimiters.IndexOf(str[position]) < 0)
				position++;
			return str.Substring(start, position - start);
		}
	}

	/// A sorted set over a TreeMap's keys.
	public class TreeSet : AbstractCollection, Set
	{
		private readonly TreeMap map;

		public TreeSet(Comparator comparator) { map = new TreeMap(comparator); }

		public override int size() => map.size();
		public override bool contains(object o) => map.containsKey(o);
		public override bool add(object o) => !map.containsKey(o) && map.put(o, java.lang.Boolean.TRUE) == null;
		public override Iterator iterator() => map.keySet().iterator();
	}

	public class HashSet : AbstractCollection, Set
	{
		private readonly HashMap map = new HashMap();

		public override int size() => map.size();
		public override bool contains(object o) => map.containsKey(o);
		public override bool add(object o) => !map.containsKey(o) && map.put(o, java.lang.Boolean.TRUE) == null;
		public override Iterator iterator() => map.keySet().iterator();
	}

	public class NoSuchElementException : java.lang.RuntimeException
	{
		public NoSuchElementException() { }
		public NoSuchElementException(string message) : base(message) { }
	}

	public class MissingResourceException : java.lang.RuntimeException
	{
		/// <summary>
		/// className and key are dropped and no getters exist, where Java keeps them for
		/// getClassName and getKey.
		/// </summary>
		public MissingResourceException(string s, string className, string key) : base(s) { }
	}
}
