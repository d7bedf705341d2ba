using System;
using devmgr.versioned.symbol;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Wraps the entry that puts a volume under a flash cache; swizzling tells the volume its
	/// cache. The entry has no ref of its own: its reference is the cache's token followed by the
	/// volume's.
	/// </summary>
	[Serializable]
	public class FlashCacheMapInfo : FlashCacheMap, ManagementObjectVersion
	{
		private ManagementObjectReference m_Ref;
		private bool m_Swizzled;

		public FlashCacheMapInfo(FlashCacheMap flashCacheMap) : base(flashCacheMap)
		{
			byte[] cache = flashCacheMap.getFlashCacheRef().getRefToken(), volume = flashCacheMap.getVolumeRef().getRefToken();
			byte[] token = new byte[cache.Length + volume.Length];
			cache.CopyTo(token, 0);
			volume.CopyTo(token, cache.Length);
			m_Ref = new ManagementObjectReference(token);
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			if (m_Swizzled)
			{
				return;
			}
			m_Swizzled = true;
			VolumeInfo volume = objectGraph.resolveReference(new ManagementObjectReference(getVolumeRef())) as VolumeInfo;
			FlashCacheInfo flashCache = objectGraph.resolveReference(new ManagementObjectReference(getFlashCacheRef())) as FlashCacheInfo;
			if (volume != null && flashCache != null)
			{
				volume.setFlashCacheInfo(flashCache);
			}
		}

		public override string toString()
		{
			return "FlashCacheMapInfo | " + m_Ref;
		}
	}
}
