// Stands in for java.net.URL and java.net.UnknownHostException.
namespace java.net
{
	public class UnknownHostException : java.io.IOException
	{
		public UnknownHostException() { }
		public UnknownHostException(string host) : base(host) { }
	}

	/// A file URL, or a resource inside an assembly.
	public sealed class URL : java.lang.Object
	{
		private readonly string spec;
		private readonly System.Reflection.Assembly assembly;
		private readonly string resource;

		public URL(string spec) { this.spec = spec; }

		internal URL(System.Reflection.Assembly assembly, string resource)
		{
			this.assembly = assembly;
			this.resource = resource;
			spec = "resource:" + resource;
		}

		/// The part after the scheme (and authority), e.g. the path of a file URL.
		public string getFile()
		{
			int colon = spec.IndexOf(':');
			string rest = colon < 0 ? spec : spec.Substring(colon + 1);
			return rest.StartsWith("//") ? rest.Substring(rest.IndexOf('/', 2) < 0 ? rest.Length : rest.IndexOf('/', 2)) : rest;
		}

		public string getPath()
		{
			string file = getFile();
			int query = file.IndexOf('?');
			return query < 0 ? file : file.Substring(0, query);
		}

		public java.io.InputStream openStream()
		{
			if (assembly != null)
				return new java.io.FileInputStream(assembly.GetManifestResourceStream(resource));
			if (spec.StartsWith("file:"))
				return new java.io.FileInputStream(System.Uri.UnescapeDataString(getPath()));
			throw new java.io.IOException("unsupported URL: " + spec);
		}

		public override string toString() => spec;
	}
}
