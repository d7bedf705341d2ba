// Stands in for java.io.File: a path name with the file-system queries the code makes.
namespace java.io
{
	[System.Serializable]
	public class File : java.lang.Object
	{
		private readonly string path;

		public static readonly string separator = System.IO.Path.DirectorySeparatorChar.ToString();

		public File(string pathname) { path = pathname; }
		/// <summary>
		/// When child is a rooted path, Path.Combine returns child alone, so new File("/a", "/b")
		/// gives "/b" here; Java joins the two and gives "/a/b".
		/// </summary>
		public File(string parent, string child) { path = parent == null ? child : System.IO.Path.Combine(parent, child); }

		public string getPath() => path;
		public bool exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
		public bool isFile() => System.IO.File.Exists(path);
		public bool isDirectory() => System.IO.Directory.Exists(path);

		/// The last name in the path.
		public string getName() => path.Substring(path.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

		/// The path before the last name; null when there is none.
		public string getParent()
		{
			int i = path.LastIndexOf(System.IO.Path.DirectorySeparatorChar);
			return i < 0 ? null : i == 0 ? separator : path.Substring(0, i);
		}

		/// The absolute path with "." and ".." resolved.
		public string getCanonicalPath() => IO.Run(() => System.IO.Path.GetFullPath(path));

		public bool canRead()
		{
			try
			{
				if (System.IO.Directory.Exists(path))
					return true;
				System.IO.File.OpenRead(path).Dispose();
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}

		/// <summary>
		/// A directory always counts as writable, and a file counts only by its read-only
		/// attribute; Java checks whether this process may actually write the path.
		/// </summary>
		public bool canWrite()
		{
			if (System.IO.Directory.Exists(path))
				return true;
			return System.IO.File.Exists(path) && (System.IO.File.GetAttributes(path) & System.IO.FileAttributes.ReadOnly) == 0;
		}

		public bool delete()
		{
			try
			{
				if (System.IO.Directory.Exists(path))
					System.IO.Directory.Delete(path);
				else if (System.IO.File.Exists(path))
					System.IO.File.Delete(path);
				else
					return false;
				return true;
			}
			catch (System.Exception)
			{
				return false;
			}
		}
		public override bool equals(object obj) => obj is File f && f.path == path;
		public override int hashCode() => java.lang.String.instancehelper_hashCode(path) ^ 1234321;
		public override string toString() => path;
	}
}

namespace java.io
{
	public interface FilenameFilter
	{
		bool accept(File dir, string name);
	}
}
