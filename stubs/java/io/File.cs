// Stands in for java.io.File: a path name with the file-system queries the code makes.
namespace java.io
{
	[System.Serializable]
	public class File : java.lang.Object
	{
		private readonly string path;

		public File(string parent, string child) { path = parent == null ? child : System.IO.Path.Combine(parent, child); }

		public string getPath() => path;
		public bool exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
		public override bool equals(object obj) => obj is File f && f.path == path;
		public override int hashCode() => java.lang.String.instancehelper_hashCode(path) ^ 1234321;
		public override string toString() => path;
	}
}
