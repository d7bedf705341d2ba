// Stands in for java.util.zip: ZipFile, ZipEntry, ZipOutputStream and GZIPInputStream, over System.IO.Compression.
using System.IO.Compression;

namespace java.util.zip
{
	public class ZipEntry : java.lang.Object
	{
		private readonly string name;

		public ZipEntry(string name) { this.name = name; }

		public string getName() => name;

		/// Java marks a directory entry by a trailing '/'.
		public bool isDirectory() => name.EndsWith("/");
	}

	/// A zip archive read from a file; its entries in the archive's order.
	public class ZipFile : java.lang.Object
	{
		private readonly ZipArchive archive;

		public ZipFile(string name)
		{
			archive = java.io.IO.Run(() => ZipFile.open(name));
		}

		private static ZipArchive open(string name)
		{
			try
			{
				return System.IO.Compression.ZipFile.OpenRead(name);
			}
			catch (System.IO.InvalidDataException e)
			{
				throw new ZipException(e.Message);
			}
		}

		public Enumeration entries()
		{
			var list = new Vector();
			foreach (ZipArchiveEntry entry in archive.Entries)
				list.addElement(new ZipEntry(entry.FullName));
			return list.elements();
		}

		/// <summary>
		/// An entry that is not in the archive makes GetEntry return null and Open throw
		/// NullReferenceException here, unlike Java, which returns null.
		/// </summary>
		public java.io.InputStream getInputStream(ZipEntry entry) =>
			new java.io.FileInputStream(archive.GetEntry(entry.getName()).Open());

		public void close() => archive.Dispose();
	}

	public class ZipException : java.io.IOException
	{
		public ZipException(string message) : base(message) { }
	}

	/// Writes a zip archive: each putNextEntry starts a deflated entry that the following writes fill.
	public class ZipOutputStream : java.io.FilterOutputStream
	{
		private readonly ZipArchive archive;
		private System.IO.Stream entry;

		public ZipOutputStream(java.io.OutputStream @out) : base(@out)
		{
			archive = new ZipArchive(new java.io.OutputStreamWrapper(@out), ZipArchiveMode.Create);
		}

		public virtual void putNextEntry(ZipEntry e)
		{
			entry?.Dispose();
			// A name used twice is accepted here, unlike Java's ZipOutputStream, which throws
			// ZipException for a duplicate entry.
			entry = archive.CreateEntry(e.getName()).Open();
		}

		public override void write(int b) => entry.WriteByte((byte)b);
		public override void write(byte[] b, int off, int len) => java.io.IO.Run(() => entry.Write(b, off, len));

		public override void close()
		{
			entry?.Dispose();
			archive.Dispose();
			@out.close();
		}
	}

	public class GZIPInputStream : java.io.InputStream
	{
		private readonly GZipStream stream;

		public GZIPInputStream(java.io.InputStream @in)
		{
			stream = new GZipStream(new ikvm.io.InputStreamWrapper(@in), CompressionMode.Decompress);
		}

		public override int read() => java.io.IO.Run(() => stream.ReadByte());

		public override int read(byte[] b, int off, int len)
		{
			if (len == 0)
				return 0;
			int n = java.io.IO.Run(() => stream.Read(b, off, len));
			return n == 0 ? -1 : n;
		}

		public override void close() => stream.Dispose();
	}
}
