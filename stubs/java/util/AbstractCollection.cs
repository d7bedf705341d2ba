// Stands in for java.util.AbstractCollection: the shared Java behaviour of the collections here (toArray, toString, iteration).
namespace java.util
{
	public abstract class AbstractCollection : java.lang.Object, Collection
	{
		public abstract int size();
		public abstract Iterator iterator();
		public abstract bool add(object o);

		public virtual bool isEmpty() => size() == 0;

		public virtual bool contains(object o)
		{
			for (Iterator it = iterator(); it.hasNext();)
				if (Objects.equal(o, it.next()))
					return true;
			return false;
		}

		public virtual bool remove(object o)
		{
			for (Iterator it = iterator(); it.hasNext();)
				if (Objects.equal(o, it.next()))
				{
					it.remove();
					return true;
				}
			return false;
		}

		public virtual bool addAll(Collection c)
		{
			bool changed = false;
			foreach (object o in c.toArray())
				changed |= add(o);
			return changed;
		}

		public virtual object[] toArray() => toArray(new object[0]);

		/// Fills a when it is large enough (a null follows the last element), otherwise a new array of a's element type.
		public virtual object[] toArray(object[] a)
		{
			int n = size();
			object[] result = a.Length >= n ? a : (object[])System.Array.CreateInstance(a.GetType().GetElementType(), n);
			int i = 0;
			for (Iterator it = iterator(); it.hasNext();)
				result[i++] = it.next();
			if (result.Length > n)
				result[n] = null;
			return result;
		}

		public override string toString()
		{
			var sb = new System.Text.StringBuilder("[");
			for (Iterator it = iterator(); it.hasNext();)
			{
				object o = it.next();
				sb.Append(ReferenceEquals(o, this) ? "(this Collection)" : java.lang.String.valueOf(o));
				if (it.hasNext())
					sb.Append(", ");
			}
			return sb.Append(']').ToString();
		}
	}

	internal static class Objects
	{
		internal static bool equal(object a, object b) => a == null ? b == null : java.lang.Object.instancehelper_equals(a, b);

		internal static int hash(object o) => o == null ? 0 : o is string s ? java.lang.String.instancehelper_hashCode(s) : java.lang.Object.instancehelper_hashCode(o);

		/// Natural ordering: Java Comparable, strings by UTF-16 code unit, then CLR IComparable.
		internal static int compareNatural(object a, object b)
		{
			switch (a)
			{
				case java.lang.Comparable c: return c.compareTo(b);
				// If b is null this returns a positive number, since CompareOrdinal puts null
				// first, where Java's String.compareTo(null) throws NullPointerException.
				case string s: return string.CompareOrdinal(s, (string)b);
				case System.IComparable c: return c.CompareTo(b);
				default: throw new java.lang.ClassCastException(a.GetType().FullName + " cannot be cast to java.lang.Comparable");
			}
		}

		internal static System.Collections.Generic.IComparer<object> comparer(Comparator comparator) =>
			System.Collections.Generic.Comparer<object>.Create(comparator == null ? (System.Comparison<object>)compareNatural : comparator.compare);
	}
}
