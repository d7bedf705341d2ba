namespace com.galdalor.apps.scom
{
	/// <summary>
	/// The point-in-time image a snapshot view is built on.
	/// </summary>
	public interface BasePITInfo
	{
		/// <summary>
		/// When the image was taken, in milliseconds since the epoch.
		/// </summary>
		long getPitTimestamp();

		string getPitTimestampString();
	}
}
