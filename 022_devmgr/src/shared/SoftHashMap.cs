using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace devmgr.shared
{
	using ReferenceQueue = java.lang.@ref.ReferenceQueue;
	using SoftReference = java.lang.@ref.SoftReference;
	using UnsupportedOperationException = java.lang.UnsupportedOperationException;
	using AbstractMap = java.util.AbstractMap;
	using HashMap = java.util.HashMap;
	using LinkedList = java.util.LinkedList;
	using Map = java.util.Map;
	using Set = java.util.Set;

	/// <summary>
	/// Map implementation that values with SoftReferences. Provides excellent
	/// cache-behavior for complex objects or large object trees since frequently
	/// accessed objects reside in the hard cache.
	/// </summary>
	public class SoftHashMap : AbstractMap
	{
		/// <summary>
		/// Soft HashMap containing keys and SoftReferenced values.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private Map mi_HashMap;

		/// <summary>
		/// LinkedList as a "hard" reference cache to prevent frequently accessed
		/// object from being garbage collected. The "Hard" reference chace size
		/// defaults to DEFAULT_HARD_CACHE_MAXIMUM and may be set to something else.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private LinkedList m_HardCache;

		/// <summary>
		/// ReferenceQueue for holding the values that were garbage collected since
		/// the last processQueue() call.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private ReferenceQueue m_ReferenceQueue;

		/// <summary>
		/// Value for hard reference maximum. Defaults to:
		/// <see cref="DEFAULT_HARD_CACHE_MAXIMUM"/>
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private int m_HardCacheMaximum;

		/// <summary>
		/// Value for default hard reference cache maximum size.
		/// </summary>
		private const int DEFAULT_HARD_CACHE_MAXIMUM = 100;

		/// <summary>
		/// Class for soft referenced values.
		/// </summary>
		[InnerClass(null, Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		internal sealed class SoftValue : SoftReference
		{
			/// <summary>
			/// The key by which an entry is associated with the soft reference
			/// object.
			/// </summary>
			[Modifiers(Modifiers.Private | Modifiers.Final)]
			private object mi_Key;

			/// <summary>
			/// Static accessor used by processQueue to map a cleared reference back to its key.
			/// </summary>
			internal static object getKey(SoftHashMap.SoftValue softValue)
			{
				return softValue.mi_Key;
			}

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="value">
			/// Value to be associated with the key.
			/// </param>
			/// <param name="key">
			/// Key to be associated with the value.
			/// </param>
			/// <param name="referenceQueue">
			/// ReferenceQueue upon which SoftValues associated with
			/// SoftHashMap.K are queued after they are cleared by the
			/// garbage collector.
			/// </param>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SoftValue(object value, object key, ReferenceQueue referenceQueue)
				: base(value, referenceQueue)
			{
				// The key is kept so that, once the collector enqueues this reference,
				// processQueue can find and remove its entry.
				this.mi_Key = key;
			}
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SoftHashMap()
			: this(100)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="i">
		/// Hard cache size.
		/// </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SoftHashMap(int i)
		{
			mi_HashMap = new HashMap();
			m_HardCache = new LinkedList();
			m_ReferenceQueue = new ReferenceQueue();
			// No range check. A maximum of 0 or less keeps no hard references, since each add is
			// immediately removed.
			m_HardCacheMaximum = i;
		}

		/// <summary>
		/// Removes garbage collected values from the HashMap.
		/// <para>
		/// 
		/// Should be invoked by most methods per Map interface.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void processQueue()
		{
			// Drains every reference the collector has cleared and drops its key, so size() counts
			// no collected values. get() does not drain; it only removes the entry it finds
			// cleared.
			for (SoftValue softValue = (SoftValue)m_ReferenceQueue.poll(); softValue != null; softValue = (SoftValue)m_ReferenceQueue.poll())
			{
				mi_HashMap.remove(SoftValue.getKey(softValue));
			}
		}

		/// <summary>
		/// Returns the value to which this map maps the specified key.  Returns
		/// null if the map contains no mapping for the key; it's also
		/// possible that the map explicitly maps the key to null. The containsKey
		/// operation may be used to distinguish these two cases.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override object get(object obj)
		{
			object obj2 = null;
			SoftReference softReference = (SoftReference)mi_HashMap.get(obj);
			if (softReference != null)
			{
				obj2 = softReference.get();
				if (obj2 == null)
				{
					mi_HashMap.remove(obj);
				}
				else
				{
					// Each successful get adds the value again, even if it is already held. A
					// value read three times takes three slots. Past the maximum the oldest slot
					// is dropped (with 100, the 101st read evicts the first).
					m_HardCache.addFirst(obj2);
					if (m_HardCache.size() > m_HardCacheMaximum)
					{
						m_HardCache.removeLast();
					}
				}
			}
			return obj2;
		}

		/// <summary>
		/// Associates the specified value with the specified key in this map (optional
		/// operation).  If the map previously contained a mapping for
		/// this key, the old value is replaced by the specified value.  (A map
		/// m is said to contain a mapping for a key k if and only
		/// if m.containsKey(k) would return true.)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override object put(object key, object value)
		{
			processQueue();
			SoftReference softReference = (SoftReference)mi_HashMap.put(key, new SoftValue(value, key, m_ReferenceQueue));
			if (softReference == null)
			{
				return null;
			}
			// The previous value is returned only if it has not been collected yet; otherwise
			// null.
			return softReference.get();
		}

		/// <summary>
		/// Removes the mapping for this key from this map if present (optional
		/// operation).  More formally, if this map contains a mapping from key k to
		/// value v such that (key==null ?  k==null : key.equals(k)),
		/// that mapping is removed. (The map can contain at most one such mapping.)
		/// <para>
		/// Returns the value to which the map previously associated the key, or
		/// null if the map contained no mapping for this key.  (A null
		/// return can also indicate that the map previously associated null
		/// with the specified key if the implementation supports null values.)
		/// The map will not contain a mapping for the specified key once the
		/// call returns.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override object remove(object obj)
		{
			processQueue();
			SoftReference softReference = (SoftReference)mi_HashMap.remove(obj);
			if (softReference == null)
			{
				return null;
			}
			return softReference.get();
		}

		/// <summary>
		/// Removes all mappings from this map (optional operation).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override void clear()
		{
			processQueue();
			// Emptying the hard cache releases the strong references, so the values become
			// collectable.
			m_HardCache.clear();
			mi_HashMap.clear();
		}

		/// <summary>
		/// Returns the number of key-value mappings in this map.  If the
		/// map contains more than Integer.MAX_VALUE elements, returns
		/// Integer.MAX_VALUE.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public override int size()
		{
			processQueue();
			return mi_HashMap.size();
		}

		/// <summary>
		/// Specified by java.util.AbstractMap.
		/// <para>
		/// 
		/// Unsupported operation on this implementation.
		/// </para>
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Set entrySet()
		{
			// AbstractMap builds containsKey, keySet, values, iteration, equals and hashCode on
			// entrySet, so those all throw here.
			throw new UnsupportedOperationException();
		}
	}
}
