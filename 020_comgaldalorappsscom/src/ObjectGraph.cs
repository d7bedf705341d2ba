using System;
using System.Collections.Generic;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// The array's objects by reference: each object is filed under its own reference, and a later
	/// version of an object replaces the one filed before. A null reference resolves to nothing.
	/// </summary>
	[Serializable]
	public class ObjectGraph : java.lang.Object
	{
		private readonly Dictionary<ManagementObjectReference, ManagementObjectVersion> m_Objects = new Dictionary<ManagementObjectReference, ManagementObjectVersion>();

		public virtual void updateManagementObject(ManagementObjectVersion managementObject)
		{
			ManagementObjectReference reference = managementObject.getReference();
			if (reference != null && !reference.isNull())
			{
				m_Objects[reference] = managementObject;
			}
		}

		public virtual ManagementObjectVersion resolveReference(ManagementObjectReference reference)
		{
			ManagementObjectVersion managementObject = null;
			if (reference != null)
			{
				m_Objects.TryGetValue(reference, out managementObject);
			}
			return managementObject;
		}

		public virtual int size()
		{
			return m_Objects.Count;
		}
	}
}
