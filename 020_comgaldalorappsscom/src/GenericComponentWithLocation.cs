using System;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// A component the array does not report itself, put between a component and its parent at
	/// the same position: a fan canister around a fan, for one. Its location is the parent's.
	/// </summary>
	[Serializable]
	public class GenericComponentWithLocation : java.lang.Object, ComponentWithLocation
	{
		private readonly string m_Name;
		private readonly int m_Position;
		private readonly ComponentWithLocation m_Parent;

		public GenericComponentWithLocation(string name, int position, ComponentWithLocation parent)
		{
			m_Name = name;
			m_Position = position;
			m_Parent = parent;
		}

		public virtual string getName()
		{
			return m_Name;
		}

		public virtual ComponentWithLocation getParent()
		{
			return m_Parent;
		}

		public virtual LocationInfo getLocationInfo()
		{
			return m_Parent?.getLocationInfo();
		}

		public virtual string getPositionName()
		{
			return JALUtil.getPositionName(m_Position, m_Name + "_LOCATION", JALUtil.getTrayTypeAsString(this));
		}

		public override string toString()
		{
			return "GenericComponentWithLocation | " + m_Name;
		}
	}
}
