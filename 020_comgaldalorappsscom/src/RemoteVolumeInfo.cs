using System;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps a remote volume: the volume on another array that a local mirror volume pairs with.
	/// It refers to nothing in this array's graph.
	/// </summary>
	[Serializable]
	public class RemoteVolumeInfo : RemoteVolume, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;

		public RemoteVolumeInfo(RemoteVolume remoteVolume) : base(remoteVolume)
		{
			m_Ref = new ManagementObjectReference(remoteVolume.getRemoteRef());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
		}

		public virtual string getUserAssignedLabel()
		{
			return UnicodeTranslator.getString(getRemoteVolUserLabel().getValue());
		}

		public override string toString()
		{
			return "RemoteVolumeInfo | " + m_Ref;
		}
	}
}
