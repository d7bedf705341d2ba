// Stands in for java.net.InetAddress, Inet4Address and Inet6Address: an IP address (System.Net.IPAddress) with an optional host name.
using System.Net;
using System.Net.Sockets;

namespace java.net
{
	[System.Serializable]
	public class InetAddress : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly IPAddress address;
		private readonly string hostName;

		internal InetAddress(string hostName, IPAddress address)
		{
			this.hostName = hostName;
			this.address = address;
		}

		/// A 4-byte address, or 16 bytes; an IPv4-mapped 16-byte address gives an Inet4Address as in Java.
		public static InetAddress getByAddress(byte[] addr)
		{
			if (addr == null || (addr.Length != 4 && addr.Length != 16))
				throw new UnknownHostException("addr is of illegal length");
			var ip = new IPAddress(addr);
			if (addr.Length == 16 && ip.IsIPv4MappedToIPv6)
				ip = ip.MapToIPv4();
			return create(null, ip);
		}

		/// A literal address gives no host name; any other name is resolved (IPv4 first).
		public static InetAddress getByName(string host)
		{
			if (string.IsNullOrEmpty(host))
				return create("localhost", IPAddress.Loopback);
			string literal = host.StartsWith("[") && host.EndsWith("]") ? host.Substring(1, host.Length - 2) : host;
			if (IPAddress.TryParse(literal, out IPAddress parsed) && (parsed.AddressFamily == AddressFamily.InterNetworkV6 || literal.Split('.').Length == 4))
				return create(null, parsed);
			try
			{
				IPAddress[] found = Dns.GetHostAddresses(host);
				IPAddress best = System.Array.Find(found, a => a.AddressFamily == AddressFamily.InterNetwork) ?? (found.Length > 0 ? found[0] : null);
				if (best != null)
					return create(host, best);
			}
			catch (SocketException)
			{
			}
			throw new UnknownHostException(host);
		}


		private static InetAddress create(string host, IPAddress ip) =>
			ip.AddressFamily == AddressFamily.InterNetworkV6 ? (InetAddress)new Inet6Address(host, ip) : new Inet4Address(host, ip);

		public byte[] getAddress() => address.GetAddressBytes();

		/// The name the address was made with, else its text.
		public string getHostName() => hostName ?? getHostAddress();

		/// Dotted quad for IPv4; for IPv6 Java's eight uncompressed hex groups.
		public string getHostAddress()
		{
			if (address.AddressFamily != AddressFamily.InterNetworkV6)
				return address.ToString();
			byte[] b = address.GetAddressBytes();
			var groups = new string[8];
			for (int i = 0; i < 8; i++)
				groups[i] = ((b[2 * i] << 8) | b[2 * i + 1]).ToString("x");
			string text = string.Join(":", groups);
			return address.ScopeId != 0 ? text + "%" + address.ScopeId : text;
		}


		public override bool equals(object obj) => obj is InetAddress other && other.address.Equals(address);

		public override int hashCode()
		{
			byte[] b = address.GetAddressBytes();
			int h = 0;
			foreach (byte x in b)
				h = unchecked((h << 8) | x) ^ (b.Length == 16 ? h >> 24 : 0);
			return h;
		}

		/// "name/address", the name empty when none is known.
		public override string toString() => (hostName ?? "") + "/" + getHostAddress();
	}

	[System.Serializable]
	public sealed class Inet4Address : InetAddress
	{
		internal Inet4Address(string host, IPAddress address) : base(host, address) { }
	}

	[System.Serializable]
	public sealed class Inet6Address : InetAddress
	{
		internal Inet6Address(string host, IPAddress address) : base(host, address) { }
	}
}
