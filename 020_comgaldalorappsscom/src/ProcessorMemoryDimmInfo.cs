/*
 * Wraps a processor memory DIMM record so it can act as a management object with a reference and a
 * physical location. The reference is derived from the DIMM's ref token at construction. The
 * location is resolved lazily by swizzleReferences against an object graph, and getLocationInfo,
 * getParent and position lookups depend on that having run.
 */
namespace com.galdalor.apps.scom
{
	using com.galdalor.apps.scom;
	using devmgr.trace;
	using devmgr.versioned.symbol;
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.Serialization;
	
	
	[Implements(new string[] {
		"com.galdalor.apps.scom.ManagementObjectVersion", 
		"com.galdalor.apps.scom.ComponentWithLocation"})]
	[Serializable]
	public class ProcessorMemoryDimmInfo : ProcessorMemoryDimm, ManagementObjectVersion, ComponentWithLocation
	{
		
		// Built once in the constructor from the DIMM ref token and never replaced.
		private ManagementObjectReference m_Ref;
		
		// Stays null until swizzleReferences runs.
		private LocationInfo m_LocationInfo;
		
		[LineNumberTable(new byte[] {6, 137, 118}), MethodImpl(MethodImplOptions.NoInlining)]
		public ProcessorMemoryDimmInfo(ProcessorMemoryDimm processorMemoryDimm) : base(processorMemoryDimm)
		{
			this.m_Ref = new ManagementObjectReference(((SYMbolRef) this.getProcessorMemoryDimmRef()).getRefToken());
		}
		
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		
		public virtual bool isRoot()
		{
			return false;
		}
		
		// Runs only once: after the location has been built, later calls return at once, so a
		// different object graph passed later is ignored.
		[LineNumberTable(new byte[] {61, 203, 113, 140}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if ((object)this.m_LocationInfo != null)
			{
				return;
			}
			this.m_LocationInfo = new LocationInfo(this.getPhysicalLocation());
			this.m_LocationInfo.swizzleReferences(objectGraph);
		}
		
		// Maps status 1, 2 and 3 to "Optimal ", "Empty" and "Failed "; the first and third labels
		// keep a trailing space. Any other value is traced on component 79 when tracing is on and
		// yields "Not Available".
		[LineNumberTable(new byte[] {83, 191, 4, 166, 230, 69, 230, 69, 140, 223, 12}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getStatusString()
		{
			switch (this.getStatus().getValue())
			{
				case (short) 1: 
					return "Optimal ";
				case (short) 2: 
					return "Empty";
				case (short) 3: 
					return "Failed ";
			}
			if (Trace.isTracing(79))
			{
				Trace.println(79, new java.lang.StringBuilder().append("Encountered unexpected processor memory dimm status of : ").append(this.getStatus().getValue()).toString());
			}
			return "Not Available";
		}
		
		public virtual LocationInfo getLocationInfo()
		{
			return this.m_LocationInfo;
		}
		
		public virtual string getName()
		{
			return "Processor Cache Module";
		}
		
		// Dereferences m_LocationInfo, so it fails if swizzleReferences has not been called yet.
		[LineNumberTable(208), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			return this.m_LocationInfo.getParentLocationComponent();
		}
		
		[LineNumberTable(225), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getPositionName()
		{
			return JALUtil.getPositionName(this, "PROCESSOR_MEMORY_DIMM_LOCATION", new string[0]);
		}
		
		[HideFromJava]
		protected ProcessorMemoryDimmInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
