using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
	public partial class SYMbolAPIClientV1
	{
		/// <summary>
		/// A client of the SYMbol program on one controller; stream selects TCP over UDP.
		/// </summary>
		public SYMbolAPIClientV1(java.net.InetAddress address, int port, bool stream)
			: base(PROGRAM_NUMBER, PROGRAM_VERSION, address, port, stream)
		{
		}
	}
}
