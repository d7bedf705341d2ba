/*
 * Files a free extent in the object graph under its own ref. On swizzling, it resolves the
 * extent's volume group and flags that group as holding free capacity. The work runs once, because
 * a resolved group ends later calls early. If the group ref does not resolve, a warning is traced
 * with both refs, and the next swizzle tries again.
 */
using System;
using devmgr.trace;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps a free extent: unused capacity in a volume group, which it marks as holding free
	/// space when swizzled.
	/// </summary>
	[Serializable]
	public class FreeExtentInfo : FreeExtent, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;
		private VolumeGroupInfo m_VolumeGroupInfo;

		public FreeExtentInfo(FreeExtent freeExtent) : base(freeExtent)
		{
			m_Ref = new ManagementObjectReference(freeExtent.getFreeExtentRef());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_VolumeGroupInfo != null)
			{
				return;
			}
			ManagementObjectReference volumeGroupRef = new ManagementObjectReference(getVolumeGroupRef());
			// The as cast gives null both for a ref the graph does not know and for an object that
			// is not a volume group.
			m_VolumeGroupInfo = objectGraph.resolveReference(volumeGroupRef) as VolumeGroupInfo;
			if (m_VolumeGroupInfo != null)
			{
				m_VolumeGroupInfo.setContainsFreeExtents(true);
			}
			else
			{
				Trace.getComponent(79).println(java.util.logging.Level.WARNING, "**** FreeExtentInfo: ref " + Trace.bytesToString(m_Ref.getRawRef()) + " contains bad volumeGroupRef " + Trace.bytesToString(volumeGroupRef.getRawRef()), new object[0]);
			}
		}

		public override string toString()
		{
			return "FreeExtentInfo | " + m_Ref;
		}
	}
}
