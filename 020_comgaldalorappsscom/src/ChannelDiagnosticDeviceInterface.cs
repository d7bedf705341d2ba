namespace com.galdalor.apps.scom
{
	/// <summary>
	/// Marks the components a drive-channel diagnostic can run against: controllers, ESMs and
	/// drives.
	/// </summary>
	public interface ChannelDiagnosticDeviceInterface
	{
	}
}
