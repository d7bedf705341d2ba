/*
 * Wraps an Initiator record as a topology element that links to its parent host through the object
 * graph and collects the LUN mappings that apply to it. swizzleReferences resolves the host and
 * registers this initiator as one of its children; getMappings then combines the host's mappings
 * with those aimed at this initiator directly. The host should be resolved before the first
 * getMappings call, because that result is cached.
 */
namespace com.galdalor.apps.scom
{
using System;
using System.Runtime.Serialization;

	[Serializable]
	public class InitiatorInfo : devmgr.versioned.symbol.Initiator, com.galdalor.apps.scom.ManagementObjectVersion, com.galdalor.apps.scom.TopologyElement
	{
		private com.galdalor.apps.scom.TopologyElement[] m_Children;

		private com.galdalor.apps.scom.ManagementObjectReference m_Ref;

		private com.galdalor.apps.scom.ManagementObjectReference m_HostRef;

		private com.galdalor.apps.scom.HostInfo m_Host;

		private com.galdalor.apps.scom.LunMappingInfo[] m_Mappings;
		/// <summary>
		/// Builds the array in two passes: first counting host mappings plus array-wide mappings
		/// whose topology element is this exact object, then filling host mappings first and direct
		/// ones after. Example: a host with 2 mappings and 1 direct mapping gives a 3-element array
		/// with host entries at positions 0 and 1. The result is cached, so later calls return it
		/// whatever storageArrayInfo they pass.
		/// </summary>
		public virtual com.galdalor.apps.scom.LunMappingInfo[] getMappings(com.galdalor.apps.scom.StorageArrayInfo storageArrayInfo)
		{
			if (m_Mappings == null)
			{
				var lunMappingInfoArray = storageArrayInfo.getLunMappingInfos();
				com.galdalor.apps.scom.LunMappingInfo[] array;
				int num2;
				// Without a resolved host, only the direct mappings are counted and copied.
				if (m_Host != null)
				{
					array = m_Host.getMappings(storageArrayInfo);
					num2 = array.Length;
				}
				else
				{
					num2 = 0;
					array = null;
				}

				for (var index = 0; index < lunMappingInfoArray.Length; index += 1)
				{
					if (lunMappingInfoArray[index].getTopologyElement() == this)
					{
						num2 += 1;
					}
				}

				m_Mappings = new com.galdalor.apps.scom.LunMappingInfo[num2];
				num2 = 0;
				if (array != null)
				{
					for (var i2 = 0; i2 < array.Length; i2 += 1)
					{
						m_Mappings[num2] = array[i2];
						num2 += 1;
					}
				}

				for (var index = 0; index < lunMappingInfoArray.Length; index += 1)
				{
					if (lunMappingInfoArray[index].getTopologyElement() == this)
					{
						m_Mappings[num2] = lunMappingInfoArray[index];
						num2 += 1;
					}
				}
			}

			return m_Mappings;
		}

		public InitiatorInfo(devmgr.versioned.symbol.Initiator initiator) : base(initiator)
		{
			m_Children = new TopologyElement[0];
			m_Ref = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)initiator.getInitiatorRef()).getRefToken());
			m_HostRef = new ManagementObjectReference(((devmgr.versioned.symbol.SYMbolRef)initiator.getHostRef()).getRefToken());
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		public virtual string getLabelAsString()
		{
			return devmgr.versioned.symbol.UnicodeTranslator.getString(getLabel().getValue());
		}

		public virtual string getNodeNameAsString()
		{
			return java.lang.String.newhelper(getNodeName().getIscsiNodeName().getValue(), "UTF-8");
		}

		public virtual string getAliasAsString()
		{
			return java.lang.String.newhelper(getAlias().getIscsiAlias().getValue(), "UTF-8");
		}

		public virtual HostInfo getHostInfo()
		{
			return m_Host;
		}

		/// <summary>
		/// Returns true as soon as any configured method's value equals the argument; scanning from
		/// the end does not change the answer.
		/// </summary>
		public virtual bool isAuthenticationEnabled(int authenticationMethod)
		{
			var authMethodTypeDataArray = getConfiguredAuthMethods().getAuthMethodData();
			for (var index = authMethodTypeDataArray.Length - 1; index >= 0; index += -1)
			{
				if (authMethodTypeDataArray[index].getAuthMethod().getValue() == authenticationMethod)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Stops at the first mapping whose type equals 2; an initiator with no mappings returns
		/// false.
		/// </summary>
		public virtual bool hasUTMMapping(com.galdalor.apps.scom.StorageArrayInfo storageArrayInfo)
		{
			var flag = false;
			var lunMappingInfoArray = getMappings(storageArrayInfo);
			for (var index = 0; index < lunMappingInfoArray.Length; index += 1)
			{
				if (lunMappingInfoArray[index].getMappingType() == 2)
				{
					flag = true;
					break;
				}
			}

			return flag;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		/// <summary>
		/// Does nothing for a null host reference. Once the host resolves, it is swizzled and this
		/// initiator is added as its child, only on the first successful call since m_Host is then
		/// non-null; a failed lookup is traced and tried again next time.
		/// </summary>
		public virtual void swizzleReferences(com.galdalor.apps.scom.ObjectGraph objectGraph)
		{
			if (m_HostRef.isNull())
			{
				return;
			}

			if (m_Host == null)
			{
				m_Host = (HostInfo)objectGraph.resolveReference(m_HostRef);
				if (m_Host != null)
				{
					m_Host.swizzleReferences(objectGraph);
					m_Host.addChild(this);
				}
				else if (devmgr.trace.Trace.isTracing(79))
				{
					devmgr.trace.Trace.println(79, new java.lang.StringBuilder().append("**** InitiatorInfo: ref ").append(devmgr.trace.Trace.bytesToString(m_Ref.getRawRef())).append(" contains bad hostRef ").append(devmgr.trace.Trace.bytesToString(m_HostRef.getRawRef())).toString());
				}
			}
		}

		public virtual int getType()
		{
			return 3;
		}

		public virtual com.galdalor.apps.scom.TopologyElement[] getChildren()
		{
			return m_Children;
		}

		[IKVM.Attributes.HideFromJava]

		protected InitiatorInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
