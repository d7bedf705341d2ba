using System;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Names one object of the array's object graph by the ref token the array gave it. Two
	/// references are equal when their tokens hold the same bytes, so a reference serves as a map
	/// key. A missing, empty or all-zero token is the null reference.
	/// </summary>
	[Serializable]
	public class ManagementObjectReference : java.lang.Object
	{
		private readonly byte[] m_RawRef;

		public ManagementObjectReference() : this((byte[])null)
		{
		}

		public ManagementObjectReference(byte[] rawRef)
		{
			m_RawRef = rawRef ?? new byte[0];
		}

		public ManagementObjectReference(devmgr.versioned.symbol.SYMbolRef symbolRef) : this(symbolRef?.getRefToken())
		{
		}

		public virtual byte[] getRawRef()
		{
			return m_RawRef;
		}

		public virtual bool isNull()
		{
			foreach (byte b in m_RawRef)
			{
				if (b != 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Equal to another reference, or to a SYMbol ref, with the same token bytes.
		/// </summary>
		public override bool equals(object obj)
		{
			byte[] other = obj is ManagementObjectReference reference ? reference.m_RawRef
				: obj is devmgr.versioned.symbol.SYMbolRef symbolRef ? symbolRef.getRefToken() : null;
			return other != null && java.util.Arrays.equals(m_RawRef, other);
		}

		public override int hashCode()
		{
			int hash = 1;
			foreach (byte b in m_RawRef)
			{
				hash = 31 * hash + (sbyte)b;
			}
			return hash;
		}

		public override string toString()
		{
			return devmgr.trace.Trace.bytesToString(m_RawRef);
		}
	}
}
