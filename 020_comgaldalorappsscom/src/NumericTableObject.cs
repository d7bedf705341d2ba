using System;

namespace com.galdalor.apps.scom
{
	/// <summary>
	/// A table cell value that shows as text and sorts by its number, not by that text.
	/// </summary>
	[Serializable]
	public abstract class NumericTableObject : java.lang.Object
	{
	}
}
