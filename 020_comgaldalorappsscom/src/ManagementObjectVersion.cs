namespace com.galdalor.apps.scom
{
	/// <summary>
	/// One version of an object of the array's object graph, as the graph files it.
	/// </summary>
	public interface ManagementObjectVersion
	{
		ManagementObjectReference getReference();

		/// <summary>
		/// Resolves the references this object holds to the objects of the graph and links them.
		/// </summary>
		void swizzleReferences(ObjectGraph objectGraph);
	}
}
