// Stands in for java.io.Serializable as IKVM maps it: a ghost struct holding the object, with its __Interface.
namespace java.io
{
	public struct Serializable
	{
		public object __n419d09ce27d40ccf8a2fb2a7;

		public interface __Interface { }
	}
}
