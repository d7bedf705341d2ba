// Stands in for java.util.AbstractMap, HashMap, LinkedHashMap, TreeMap and Properties: key-value storage with Java's map semantics.
using System.Collections.Generic;

namespace java.util
{
	/// Entries kept in a CLR dictionary (ordered by insertion, or sorted for TreeMap); a null key is allowed.
	public abstract class AbstractMap : java.lang.Object, Map
	{
		private static readonly object NullKey = new object();
		private readonly IDictionary<object, Node> nodes;
		private readonly LinkedList<Node> order;

		protected AbstractMap() { nodes = new Dictionary<object, Node>(KeyComparer.Instance); order = new LinkedList<Node>(); }

		/// Sorted storage, for TreeMap.
		protected AbstractMap(IComparer<object> comparer) { nodes = new SortedDictionary<object, Node>(comparer); }

		public virtual int size() => nodes.Count;
		public virtual bool isEmpty() => nodes.Count == 0;
		public virtual bool containsKey(object key) => nodes.ContainsKey(wrap(key));
		public virtual object get(object key) => nodes.TryGetValue(wrap(key), out Node n) ? n.value : null;

		public virtual object put(object key, object value)
		{
			if (nodes.TryGetValue(wrap(key), out Node n))
				return n.setValue(value);
			n = new Node(key, value);
			nodes[wrap(key)] = n;
			if (order != null)
				n.link = order.AddLast(n);
			return null;
		}

		public virtual object remove(object key)
		{
			if (!nodes.TryGetValue(wrap(key), out Node n))
				return null;
			nodes.Remove(wrap(key));
			if (order != null)
				order.Remove(n.link);
			return n.value;
		}

		public virtual void clear()
		{
			nodes.Clear();
			order?.Clear();
		}

		/// keySet, values and entrySet are views: removing through their iterators removes from the map.
		public virtual Set keySet() => new View(this, n => n.key);
		public virtual Collection values() => new View(this, n => n.value);
		public virtual Set entrySet() => new View(this, n => n);

		public override bool equals(object obj)
		{
			if (ReferenceEquals(obj, this))
				return true;
			if (!(obj is Map other) || other.size() != size())
				return false;
			foreach (Node n in all())
				if (!Objects.equal(n.value, other.get(n.key)) || (n.value == null && !other.containsKey(n.key)))
					return false;
			return true;
		}

		public override int hashCode()
		{
			int h = 0;
			foreach (Node n in all())
				h = unchecked(h + n.hashCode());
			return h;
		}

		public override string toString()
		{
			var sb = new System.Text.StringBuilder("{");
			foreach (Node n in all())
				sb.Append(sb.Length > 1 ? ", " : "").Append(n.toString());
			return sb.Append('}').ToString();
		}

		protected IEnumerable<Node> all() => order ?? (IEnumerable<Node>)nodes.Values;

		private static object wrap(object key) => key ?? NullKey;

		protected sealed class Node : java.lang.Object, Map.Entry
		{
			internal readonly object key;
			internal object value;
			internal LinkedListNode<Node> link;

			internal Node(object key, object value)
			{
				this.key = key;
				this.value = value;
			}

			public object getKey() => key;
			public object getValue() => value;

			public object setValue(object newValue)
			{
				object old = value;
				value = newValue;
				return old;
			}

			public override bool equals(object obj) => obj is Map.Entry e && Objects.equal(key, e.getKey()) && Objects.equal(value, e.getValue());
			public override int hashCode() => Objects.hash(key) ^ Objects.hash(value);
			public override string toString() => java.lang.String.valueOf(key) + "=" + java.lang.String.valueOf(value);
		}

		private sealed class View : AbstractCollection, Set
		{
			private readonly AbstractMap map;
			private readonly System.Func<Node, object> select;

			internal View(AbstractMap map, System.Func<Node, object> select)
			{
				this.map = map;
				this.select = select;
			}

			public override int size() => map.size();
			public override bool add(object o) => throw new java.lang.UnsupportedOperationException();
			public override Iterator iterator() => new Itr(map, select);
		}

		private sealed class Itr : Iterator
		{
			private readonly AbstractMap map;
			private readonly System.Func<Node, object> select;
			/// <summary>
			/// Iterates a copy made at creation: map changes meanwhile throw no
			/// ConcurrentModificationException, unlike Java, and removed entries may still come
			/// back.
			/// </summary>
			private readonly List<Node> snapshot;
			private int cursor;

			internal Itr(AbstractMap map, System.Func<Node, object> select)
			{
				this.map = map;
				this.select = select;
				snapshot = new List<Node>(map.all());
			}

			public bool hasNext() => cursor < snapshot.Count;

			public object next() => cursor < snapshot.Count ? select(snapshot[cursor++]) : throw new NoSuchElementException();

			/// <summary>
			/// A second remove after one next throws nothing, unlike Java.
			/// </summary>
			public void remove()
			{
				if (cursor == 0)
					throw new java.lang.IllegalStateException();
				map.remove(snapshot[cursor - 1].key);
			}
		}

		private sealed class KeyComparer : IEqualityComparer<object>
		{
			internal static readonly KeyComparer Instance = new KeyComparer();
			public new bool Equals(object a, object b) => Objects.equal(a, b);
			public int GetHashCode(object o) => Objects.hash(o);
		}
	}

	/// Iterates in insertion order (Java leaves HashMap's order unspecified).
	public class HashMap : AbstractMap
	{
		public HashMap() { }
	}

	public class LinkedHashMap : HashMap { }

	/// String properties, with the Java .properties file format for load.
	public class Properties : HashMap
	{
		public virtual string getProperty(string key) => get(key) as string;
		public virtual string getProperty(string key, string defaultValue) => getProperty(key) ?? defaultValue;
		public virtual object setProperty(string key, string value) => put(key, value);

		public virtual void load(java.io.InputStream inStream)
		{
			var reader = new System.IO.StreamReader(new ikvm.io.InputStreamWrapper(inStream), System.Text.Encoding.GetEncoding("ISO-8859-1"));
			string line, pending = null;
			while ((line = reader.ReadLine()) != null)
			{
				line = line.TrimStart();
				if (pending == null && (line.Length == 0 || line[0] == '#' || line[0] == '!'))
					continue;
				// A line ending in three backslashes is not continued, while Java continues on any
				// odd count.
				if (line.EndsWith("\\") && !line.EndsWith("\\\\"))
				{
					pending = (pending ?? "") + line.Substring(0, line.Length - 1);
					continue;
				}
				line = (pending ?? "") + line;
				pending = null;
				// Escaped separators are not skipped, so a key a\=b ends at that '=', and all
				// leading '=' and ':' leave the value, where Java strips one.
				int sep = line.IndexOfAny(new[] { '=', ':', ' ', '\t' });
				string key = sep < 0 ? line : line.Substring(0, sep).TrimEnd();
				string value = sep < 0 ? "" : line.Substring(sep + 1).TrimStart(' ', '\t', '=', ':').TrimStart();
				setProperty(unescape(key), unescape(value));
			}
		}

		private static string unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (c != '\\' || i + 1 >= s.Length)
				{
					sb.Append(c);
					continue;
				}
				c = s[++i];
				switch (c)
				{
					case 't': sb.Append('\t'); break;
					case 'n': sb.Append('\n'); break;
					case 'r': sb.Append('\r'); break;
					case 'f': sb.Append('\f'); break;
					case 'u' when i + 4 < s.Length:
						sb.Append((char)System.Convert.ToInt32(s.Substring(i + 1, 4), 16));
						i += 4;
						break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}
	}

	public class TreeMap : AbstractMap
	{
		/// <summary>
		/// A null key reaches the comparer as the private placeholder, so natural order throws a
		/// cast exception and a Comparator never gets null, unlike Java.
		/// </summary>
		public TreeMap() : base(Objects.comparer(null)) { }
		public TreeMap(Comparator comparator) : base(Objects.comparer(comparator)) { }

	}
}
