/*
 * Wraps a SAS expander record with its own reference and, once swizzleReferences runs against an
 * ObjectGraph, a link to its parent ESM or parent drawer, chosen by the parent type. equals
 * compares the raw reference bytes, so two wrappers of the same expander are equal.
 * getSasExpanderAtPort checks the port index and reports a bad index or a NullPointerException
 * through Trace, returning null in those cases.
 */
using System;

using java.util;
using System.Runtime.Serialization;
using com.galdalor.apps.scom;
using ikvm.lang;
using devmgr.versioned.symbol;
using java.lang;
using devmgr.trace;

namespace com.galdalor.apps.scom
{
	[Serializable]
	public class SasExpanderInfo : SasExpander, ManagementObjectVersion
	{
		private const int TRACE_LEVEL = 79;
		private const int SAS_DEVICE_EXPANDER = 3;
		private const int ESM_PARENT = 3;
		private const int DRAWER_PARENT = 4;

		private ControllerInfo m_ParentController;
		private EsmInfo m_ParentEsm;
		private DrawerInfo m_ParentDrawer;

		private ManagementObjectReference m_Ref;

		public virtual DrawerInfo getParentDrawer()
		{
			return m_ParentDrawer;
		}

		public virtual ManagementObjectReference getReference()
		{
			return m_Ref;
		}

		/// <summary>
		/// The parent links start null and are filled in only by swizzleReferences.
		/// </summary>
		public SasExpanderInfo(SasExpander expander) : base(expander)
		{
			this.m_ParentController = null;
			this.m_ParentEsm = null;
			this.m_ParentDrawer = null;
			this.m_Ref = new ManagementObjectReference(expander.getExpanderRef().getRefToken());
		}

		public virtual ControllerInfo getParentController()
		{
			return m_ParentController;
		}

		public virtual EsmInfo getParentEsm()
		{
			return m_ParentEsm;
		}

		public virtual SasExpanderInfo getSasExpanderAtPort(int index, StorageArrayInfo saInfo)
		{
			// Valid indexes run from 0 to the port count minus one; with four ports, 4 or -1 is
			// traced and null is returned.
			if (index >= base.getExpanderPorts().Length || index < 0)
			{
				Trace.println(TRACE_LEVEL, " Wrong index value is submitted to SasExpanderInfo.getExpanderAtPort");
				return null;
			}

			try
			{
				SasPort port = base.getExpanderPorts()[index];

				if (port.getAttachedDevice().getSasAttachedDeviceData().getType().getValue() == SAS_DEVICE_EXPANDER) {
					port.getAttachedDevice().getSasAttachedDeviceData().getExpander();
					return null;
				}
				else
				{
					return null;
				}
			}
			catch (System.Exception ex)
			{
				// IKVM maps the .NET exception to its Java form; only a NullPointerException is
				// handled here, and anything else is rethrown with its stack intact.
				NullPointerException e = ikvm.runtime.Util.mapException(ex) as NullPointerException;
				if (e == null)
				{
					throw;
				}
				Trace.println(TRACE_LEVEL, " Null Pointer Exception while retrieving an attached SasExpander at SasExpanderInfo.getExpanderAtPort") ;
				Trace.printStackTrace(TRACE_LEVEL, e) ;
				return null;
			}
		}

		public override bool equals(object otherSasExpander)
		{
			if (!(otherSasExpander is SasExpanderInfo))
			{
				return false;
			}

			// Only the raw reference bytes decide equality; the other fields of the record are not
			// compared.
			if (Arrays.equals(m_Ref.getRawRef(), ((SasExpanderInfo)otherSasExpander).getReference().getRawRef()))
			{
				return true;
			}

			return false;
		}

		public virtual bool isRoot()
		{
			return false;
		}

		/// <summary>
		/// The ESM is resolved when the parent type value is 3, the drawer when it is 4.
		/// </summary>
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The null check makes the resolution happen once; if the graph returns null, the
			// field stays null and a later call tries again. Parent types other than the two
			// handled here resolve nothing.
			if (getParent().getExpanderParentType().getValue() == ESM_PARENT && m_ParentEsm == null)
			{
				// The ESM reference is built only for an expander whose parent is an ESM.
				ManagementObjectReference esmReference = new ManagementObjectReference(getParent().getParentEsm().getRefToken());
				m_ParentEsm = (EsmInfo)objectGraph.resolveReference(esmReference);
				if (m_ParentEsm != null)
				{
					m_ParentEsm.swizzleReferences(objectGraph);
				}
			}
			else if (getParent().getExpanderParentType().getValue() == DRAWER_PARENT && m_ParentDrawer == null)
			{
				ManagementObjectReference drawerReference = new ManagementObjectReference(getParent().getParentDrawer().getRefToken());
				m_ParentDrawer = (DrawerInfo)objectGraph.resolveReference(drawerReference);
				if (m_ParentDrawer != null)
				{
					m_ParentDrawer.swizzleReferences(objectGraph);
				}
			}
		}

		protected SasExpanderInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
