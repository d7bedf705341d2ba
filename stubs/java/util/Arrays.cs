// Stands in for java.util.Arrays and Collections: array equality, hashing, text, stable sorts, asList, unmodifiableMap.
using System.Linq;

namespace java.util
{
	public static class Arrays
	{
		public static bool equals(byte[] a, byte[] b) => ReferenceEquals(a, b) || (a != null && b != null && a.SequenceEqual(b));

		public static bool equals(int[] a, int[] b) => ReferenceEquals(a, b) || (a != null && b != null && a.SequenceEqual(b));

		public static bool equals(object[] a, object[] b)
		{
			if (ReferenceEquals(a, b))
				return true;
			if (a == null || b == null || a.Length != b.Length)
				return false;
			for (int i = 0; i < a.Length; i++)
				if (!Objects.equal(a[i], b[i]))
					return false;
			return true;
		}

		public static int hashCode(object[] a)
		{
			if (a == null)
				return 0;
			int h = 1;
			foreach (object o in a)
				h = unchecked(31 * h + Objects.hash(o));
			return h;
		}

		public static string toString(object[] a) => a == null ? "null" : "[" + string.Join(", ", a.Select(java.lang.String.valueOf)) + "]";

		public static string toString(byte[] a) => a == null ? "null" : "[" + string.Join(", ", a.Select(b => ((sbyte)b).ToString())) + "]";

		public static string toString(int[] a) => a == null ? "null" : "[" + string.Join(", ", a) + "]";

		public static T[] copyOf<T>(T[] original, int newLength)
		{
			var copy = new T[newLength];
			System.Array.Copy(original, copy, System.Math.Min(original.Length, newLength));
			return copy;
		}

		/// Stable, by natural order (Comparable) as Java's object sort.
		public static void sort(object[] a) => sort(a, null);

		public static void sort(object[] a, Comparator c)
		{
			object[] sorted = a.OrderBy(x => x, Objects.comparer(c)).ToArray();
			System.Array.Copy(sorted, a, a.Length);
		}

		/// A list holding the array's elements.
		public static List asList(params object[] a) => new ArrayList(new ArrayView(a));

		/// <summary>
		/// asList copies the elements into a growable ArrayList, so writes never reach the array
		/// and add works, where Java returns a fixed-size list backed by the array.
		/// </summary>
		private sealed class ArrayView : AbstractList
		{
			internal ArrayView(object[] a) { items.AddRange(a); }
		}
	}

	public static class Collections
	{
		public static void sort(List list) => sort(list, null);

		/// Stable sort in place.
		public static void sort(List list, Comparator c)
		{
			object[] a = list.toArray();
			Arrays.sort(a, c);
			for (int i = 0; i < a.Length; i++)
				list.set(i, a[i]);
		}

		public static Map unmodifiableMap(Map m) => new UnmodifiableMap(m);

		private sealed class UnmodifiableMap : java.lang.Object, Map
		{
			private readonly Map m;

			internal UnmodifiableMap(Map m) { this.m = m; }

			public int size() => m.size();
			public bool isEmpty() => m.isEmpty();
			public object get(object key) => m.get(key);
			public bool containsKey(object key) => m.containsKey(key);
			/// <summary>
			/// These views come straight from the wrapped map, so removing through their iterators
			/// or calling setValue on an entry changes it, unlike Java.
			/// </summary>
			public Set keySet() => m.keySet();
			public Collection values() => m.values();
			public Set entrySet() => m.entrySet();
			public object put(object key, object value) => throw new java.lang.UnsupportedOperationException();
			public object remove(object key) => throw new java.lang.UnsupportedOperationException();
			public void clear() => throw new java.lang.UnsupportedOperationException();
			public override bool equals(object obj) => m.Equals(obj);
			public override int hashCode() => m.GetHashCode();
			public override string toString() => m.ToString();
		}
	}
}
