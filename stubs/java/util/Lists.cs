// Stands in for java.util.AbstractList, ArrayList and Vector: index-ordered storage with Java's list semantics.
using Store = System.Collections.Generic.List<object>;

namespace java.util
{
	public abstract class AbstractList : AbstractCollection, List
	{
		protected Store items;

		protected AbstractList() { items = new Store(); }
		protected AbstractList(int initialCapacity) { items = new Store(initialCapacity); }
		protected AbstractList(Collection c) { items = new Store(c.toArray()); }

		public override int size() => items.Count;

		public virtual object get(int index) => items[check(index, items.Count)];

		public virtual object set(int index, object element)
		{
			object old = items[check(index, items.Count)];
			items[index] = element;
			return old;
		}

		public override bool add(object o)
		{
			items.Add(o);
			return true;
		}

		public virtual void add(int index, object element) => items.Insert(check(index, items.Count + 1), element);

		public virtual object remove(int index)
		{
			object old = items[check(index, items.Count)];
			items.RemoveAt(index);
			return old;
		}

		public virtual int indexOf(object o) => items.FindIndex(e => Objects.equal(o, e));

		public override bool contains(object o) => indexOf(o) >= 0;

		public override bool remove(object o)
		{
			int i = indexOf(o);
			if (i < 0)
				return false;
			items.RemoveAt(i);
			return true;
		}

		public override Iterator iterator() => new Itr(this, 0);

		public virtual ListIterator listIterator(int index) => new Itr(this, check(index, items.Count + 1));

		public override bool equals(object obj)
		{
			if (ReferenceEquals(obj, this))
				return true;
			if (!(obj is List other) || other.size() != items.Count)
				return false;
			for (int i = 0; i < items.Count; i++)
				if (!Objects.equal(items[i], other.get(i)))
					return false;
			return true;
		}

		public override int hashCode()
		{
			int h = 1;
			foreach (object o in items)
				h = unchecked(31 * h + Objects.hash(o));
			return h;
		}

		/// A shallow copy: a new list of the same class holding the same elements.
		public virtual object clone()
		{
			var copy = (AbstractList)MemberwiseClone();
			copy.items = new Store(items);
			return copy;
		}

		/// <summary>
		/// For add and listIterator the limit is size + 1, so the message then reports one more
		/// than the real size.
		/// </summary>
		protected static int check(int index, int limit) =>
			index >= 0 && index < limit ? index : throw new java.lang.IndexOutOfBoundsException("Index: " + index + ", Size: " + (limit));

		/// <summary>
		/// Not fail-fast: a list changed outside this iterator during iteration throws no
		/// ConcurrentModificationException as Java's list iterators do, and the cursor just reads
		/// whatever sits at its index.
		/// </summary>
		private sealed class Itr : ListIterator
		{
			private readonly AbstractList list;
			private int cursor;
			private int last = -1;

			internal Itr(AbstractList list, int cursor)
			{
				this.list = list;
				this.cursor = cursor;
			}

			public bool hasNext() => cursor < list.items.Count;

			public object next()
			{
				if (cursor >= list.items.Count)
					throw new NoSuchElementException();
				last = cursor;
				return list.items[cursor++];
			}

			public bool hasPrevious() => cursor > 0;

			public object previous()
			{
				if (cursor <= 0)
					throw new NoSuchElementException();
				last = --cursor;
				return list.items[cursor];
			}

			public void remove()
			{
				if (last < 0)
					throw new java.lang.IllegalStateException();
				list.items.RemoveAt(last);
				if (last < cursor)
					cursor--;
				last = -1;
			}
		}
	}

	public class ArrayList : AbstractList
	{
		public ArrayList() { }
		public ArrayList(int initialCapacity) : base(initialCapacity) { }
		public ArrayList(Collection c) : base(c) { }
	}

	/// The synchronized list of Java 1.0, with its element methods.
	public class Vector : AbstractList
	{
		public Vector() { }
		public Vector(int initialCapacity) : base(initialCapacity) { }
		/// <summary>
		/// capacityIncrement is ignored, and no method of this class takes a lock, unlike Java's
		/// synchronized Vector.
		/// </summary>
		public Vector(int initialCapacity, int capacityIncrement) : base(initialCapacity) { }

		public virtual void addElement(object obj) => items.Add(obj);
		public virtual object elementAt(int index) => items[check(index, items.Count)];
		public virtual void setElementAt(object obj, int index) => items[check(index, items.Count)] = obj;
		public virtual void insertElementAt(object obj, int index) => items.Insert(check(index, items.Count + 1), obj);
		public virtual void removeElementAt(int index) => items.RemoveAt(check(index, items.Count));
		public virtual void removeAllElements() => items.Clear();
		public virtual object firstElement() => items.Count > 0 ? items[0] : throw new NoSuchElementException();
		public virtual object lastElement() => items.Count > 0 ? items[items.Count - 1] : throw new NoSuchElementException();

		/// Copies the elements into anArray from index 0; the array must be long enough.
		public virtual void copyInto(object[] anArray)
		{
			if (anArray.Length < items.Count)
				throw new java.lang.ArrayIndexOutOfBoundsException(items.Count.ToString());
			items.CopyTo(anArray, 0);
		}

		public virtual Enumeration elements() => new Elements(iterator());

		private sealed class Elements : Enumeration
		{
			private readonly Iterator it;
			internal Elements(Iterator it) { this.it = it; }
			public bool hasMoreElements() => it.hasNext();
			public object nextElement() => it.next();
		}
	}
}
