namespace com.galdalor.apps.scom
{
	/// <summary>
	/// A component that sits at a position inside a parent component (a tray, a canister, a
	/// controller); the top one has no parent.
	/// </summary>
	public interface ComponentWithLocation
	{
		string getName();

		ComponentWithLocation getParent();

		LocationInfo getLocationInfo();

		string getPositionName();
	}
}
