/*
 * Holds a used and an available repository capacity as boxed Long values that callers can read and
 * replace independently.
 */
namespace com.galdalor.apps.scom
{
	using ikvm.@internal;
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using Long = java.lang.Long;
	
	
	public class RepositoryCapacityPair : java.lang.Object
	{
		private Long m_UsedCapacity;
		
		private Long m_AvailableCapacity;
		
		/// <summary>
		/// The -2 values are overwritten straight away by the arguments, so a null argument leaves
		/// that field null rather than -2.
		/// </summary>
		[LineNumberTable(new byte[] {1, 232, 51, 110, 238, 77, 103, 103}), MethodImpl(MethodImplOptions.NoInlining)]
		public RepositoryCapacityPair(Long usedCapacity, Long availableCapacity)
		{
			this.m_UsedCapacity = Long.valueOf(-2L);
			this.m_AvailableCapacity = Long.valueOf(-2L);
			this.m_UsedCapacity = usedCapacity;
			this.m_AvailableCapacity = availableCapacity;
		}
		
		public virtual void setUsedCapacity(Long usedCapacity)
		{
			this.m_UsedCapacity = usedCapacity;
		}
		
		public virtual Long getUsedCapacity()
		{
			return this.m_UsedCapacity;
		}
		
		public virtual void setAvailableCapacity(Long availableCapacity)
		{
			this.m_AvailableCapacity = availableCapacity;
		}
		
		public virtual Long getAvailableCapacity()
		{
			return this.m_AvailableCapacity;
		}
	}
}
