/*
 * Wraps a ConsistencyGroup, passed to the base constructor, as a ManagementObjectVersion whose
 * reference is built from the group's reference token. It reports that it is not a root object and
 * has no references to resolve in an ObjectGraph.
 */
using devmgr.versioned.symbol;
using IKVM.Attributes;
using java.lang;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.galdalor.apps.scom
{
	[System.Serializable]
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion" })]
	public class MirrorConsistencyGroupInfo : ConsistencyGroup, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;

		[LineNumberTable(new byte[]
		{
			4, 137, 118
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MirrorConsistencyGroupInfo(ConsistencyGroup group)
			: base(group)
		{
			// Throws InvalidCastException if getGroupRef returns anything other than a SYMbolRef.
			m_Ref = new ManagementObjectReference(((SYMbolRef)group.getGroupRef()).getRefToken());
		}

		[LineNumberTable(73)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return new StringBuilder().append("MirrorConsistencyGroupInfo | ").append((object)m_Ref).toString();
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		[HideFromJava]
		protected MirrorConsistencyGroupInfo(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
