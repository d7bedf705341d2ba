/*
 * Holds a first-in, first-out queue of arbitrary objects over a java.util.Vector: items are added
 * at the end and read or removed at index zero. Every method except size is synchronized on the
 * queue instance, so each operation is atomic with respect to the others. On an empty queue the
 * read methods return null instead of throwing. dequeue does this silently, while peek, shift and
 * tail also write a trace message and a stack trace. Because enqueue accepts null, a null result
 * does not by itself prove that the queue was empty.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr.trace;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.galdalor.apps.scom
{
	public class SimpleQueue : java.lang.Object
	{
		/// <summary>
		/// The front of the queue is index 0 and the back is the last element.
		/// </summary>
		private Vector m_Queue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			4,
			104,
			107
		})]
		public SimpleQueue()
		{
			this.m_Queue = new Vector();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(71)]
		public virtual Enumeration elements()
		{
			// The enumeration walks the backing vector itself rather than a copy, so later
			// enqueues or dequeues can change what it yields.
			return this.m_Queue.elements();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			37,
			108
		})]
		public virtual void enqueue(object obj)
		{
			this.m_Queue.addElement(obj);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			53,
			192,
			108,
			255,
			2,
			69,
			229,
			61,
			129,
			162
		})]
		public virtual object dequeue()
		{
			object result;
			try
			{
				result = this.m_Queue.firstElement();
				// Removal comes after the read, so an empty queue throws before anything is
				// changed.
				this.m_Queue.removeElementAt(0);
			}
			catch (NoSuchElementException)
			{
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			81,
			192,
			255,
			11,
			72,
			229,
			58,
			129,
			140,
			104,
			162
		})]
		public virtual object peek()
		{
			object result;
			try
			{
				result = this.m_Queue.firstElement();
			}
			catch (NoSuchElementException exception)
			{
				Trace.println(79, "SimpleQueue.peek - there are no elements in the queue");
				Trace.printStackTrace(79, exception);
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			112,
			192,
			108,
			108,
			255,
			11,
			72,
			229,
			58,
			129,
			140,
			104,
			162
		})]
		public virtual object shift()
		{
			object result;
			try
			{
				result = this.m_Queue.firstElement();
				this.m_Queue.removeElementAt(0);
				// Rotates the front item to the back. For example, [a, b, c] returns a and leaves
				// [b, c, a], while a one-element queue is returned unchanged.
				this.m_Queue.addElement(result);
			}
			catch (NoSuchElementException exception)
			{
				Trace.println(79, "SimpleQueue.shift - there are no elements in the queue");
				Trace.printStackTrace(79, exception);
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		[LineNumberTable(new byte[]
		{
			160,
			80,
			192,
			255,
			11,
			72,
			229,
			58,
			129,
			140,
			104,
			162
		})]
		public virtual object tail()
		{
			object result;
			try
			{
				result = this.m_Queue.lastElement();
			}
			catch (NoSuchElementException exception)
			{
				Trace.println(79, "SimpleQueue.tail - there are no elements in the queue");
				Trace.printStackTrace(79, exception);
				result = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(224)]
		public virtual int size()
		{
			return this.m_Queue.size();
		}
	}
}
