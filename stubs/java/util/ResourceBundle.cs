// Stands in for java.util.ResourceBundle: string bundles read from <base>[_lang[_COUNTRY]].properties files beside the assembly.
namespace java.util
{
	public class ResourceBundle : java.lang.Object
	{
		private readonly Properties entries;
		private readonly ResourceBundle parent;
		private readonly string baseName;

		private ResourceBundle(string baseName, Properties entries, ResourceBundle parent)
		{
			this.baseName = baseName;
			this.entries = entries;
			this.parent = parent;
		}

		public static ResourceBundle getBundle(string baseName) => getBundle(baseName, Locale.getDefault());

		/// The most specific bundle found for the locale, falling back to less specific ones for missing keys.
		public static ResourceBundle getBundle(string baseName, Locale locale)
		{
			string dir = System.IO.Path.GetDirectoryName(typeof(ResourceBundle).Assembly.Location) ?? "";
			string path = System.IO.Path.Combine(dir, baseName.Replace('.', '/').Replace('/', System.IO.Path.DirectorySeparatorChar));
			ResourceBundle bundle = null;
			// Unlike Java, the default locale is never tried as a fallback, and files are reread
			// on every call instead of cached.
			foreach (string suffix in new[] { "", "_" + locale.getLanguage(), "_" + locale.getLanguage() + "_" + locale.getCountry() })
			{
				string file = path + suffix + ".properties";
				if (suffix == "_" || suffix.EndsWith("_") || !System.IO.File.Exists(file))
					continue;
				var props = new Properties();
				var input = new java.io.FileInputStream(file);
				try
				{
					props.load(input);
				}
				finally
				{
					input.close();
				}
				bundle = new ResourceBundle(baseName, props, bundle);
			}
			return bundle ?? throw new MissingResourceException("Can't find bundle for base name " + baseName + ", locale " + locale.toString(), baseName + "_" + locale.toString(), "");
		}

		public string getString(string key)
		{
			for (ResourceBundle b = this; b != null; b = b.parent)
				if (b.entries.getProperty(key) is string value)
					return value;
			throw new MissingResourceException("Can't find resource for bundle " + baseName + ", key " + key, baseName, key);
		}
	}
}
