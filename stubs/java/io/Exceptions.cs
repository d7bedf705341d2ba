// Stands in for the java.io exceptions: IOException, FileNotFoundException, UnsupportedEncodingException.
using System.Runtime.Serialization;

namespace java.io
{
	[System.Serializable]
	public class IOException : java.lang.Exception
	{
		public IOException() { }
		public IOException(string message) : base(message) { }
		public IOException(string message, System.Exception cause) : base(message, cause) { }
		public IOException(System.Exception cause) : base(cause) { }
		protected IOException(SerializationInfo info, StreamingContext context) : base(info, context) { }
	}

	public class FileNotFoundException : IOException
	{
		public FileNotFoundException() { }
		public FileNotFoundException(string message) : base(message) { }
	}

	public class UnsupportedEncodingException : IOException
	{
		public UnsupportedEncodingException() { }
		public UnsupportedEncodingException(string message) : base(message) { }
	}
}
