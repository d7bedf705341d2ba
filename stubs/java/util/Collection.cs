// Stands in for the java.util collection interfaces: Collection, List, Set, Map (with Map.Entry), Iterator, ListIterator, Enumeration, Comparator.
namespace java.util
{
	public interface Iterator
	{
		bool hasNext();
		object next();
		void remove();
	}

	public interface ListIterator : Iterator
	{
		bool hasPrevious();
		object previous();
	}

	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}

	public interface Comparator
	{
		int compare(object o1, object o2);
		bool equals(object obj);
	}

	/// <summary>
	/// Declares only part of Java's Collection: clear, containsAll, removeAll and retainAll, among
	/// others, are absent.
	/// </summary>
	public interface Collection
	{
		int size();
		bool isEmpty();
		bool contains(object o);
		bool add(object o);
		bool remove(object o);
		bool addAll(Collection c);
		object[] toArray();
		object[] toArray(object[] a);
		Iterator iterator();
	}

	public interface List : Collection
	{
		object get(int index);
		object set(int index, object element);
		void add(int index, object element);
		object remove(int index);
		int indexOf(object o);
		ListIterator listIterator(int index);
	}

	public interface Set : Collection { }

	public interface Map
	{
		int size();
		bool isEmpty();
		object get(object key);
		object put(object key, object value);
		object remove(object key);
		bool containsKey(object key);
		Set keySet();
		Collection values();
		Set entrySet();
		void clear();

		public interface Entry
		{
			object getKey();
			object getValue();
			object setValue(object value);
		}
	}
}
