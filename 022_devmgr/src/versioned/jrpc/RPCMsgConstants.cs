/*
 * Publishes protocol version 2 twice, as an interface constant and in __Fields.
 */
namespace devmgr.versioned.jrpc
{
	public interface RPCMsgConstants
	{
		[global::IKVM.Attributes.HideFromJavaAttribute()]
		public static class __Fields
		{
			public const int VERSION = 2;
		}
		
		public const int VERSION = 2;
	}
}
