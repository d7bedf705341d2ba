/*
 * Static helpers for a Swing client. Most of them check locales and look up localized classpath
 * resources. localizeURL splits a URL path and passes the parts to createLocalizedURL, which calls
 * isLocaleLanguageSupported to decide whether to try the names built by calculateLocalizedNames
 * before falling back to the plain name. The rest convert text to and from UTF-8 with Trace
 * logging on failure, strip HTML by passing each tag through replaceHtmlTag, validate names, and
 * make small look-and-feel and combo-box sizing adjustments. No state is shared, and every method
 * is static except the empty constructor.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace devmgr.versioned.shared
{
	using WindowsLookAndFeel = com.sun.java.swing.plaf.windows.WindowsLookAndFeel;
	using Dimension = java.awt.Dimension;
	using Toolkit = java.awt.Toolkit;
	using File = java.io.File;
	using UnsupportedEncodingException = java.io.UnsupportedEncodingException;
	using URL = java.net.URL;
	using Trace = devmgr.trace.Trace;
	using java.lang;
	using java.util;
	using java.util.regex;
	using javax.swing;
	using ikvm.@internal;

	/// <summary>
	/// A collection of miscellaneous utility methods.
	/// 
	/// </summary>
	public class Utilities : Object
	{
		private const string UTF8_ENCODING = "UTF-8";
		private const string DEVMGR = "/devmgr";
		private const string LINUX = "Linux";
		private const string ETC_PATH = "etc";
		private const string SUSE_RELEASE_INFORMATION_FILE = "SuSE-release";
		/// <summary>
		/// The character class allows letters, digits, underscore, '#' and '-'; the trailing '-' is
		/// literal because it comes last.
		/// </summary>
		private const string ARRAY_NAME_REGEX = "[a-zA-Z0-9_#-]*";
		private const string READER_COMMA_SPACE = " ,";
		private const string READER_SPACE = " ";

		private const int MAX_FLASHCACHE_VOLUMES = 2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isLocaleLanguageSupported()
		{
			string language = Locale.getDefault().getLanguage();
			string country = Locale.getDefault().getCountry();
			// Chinese counts only with country CN or TW. Every other listed language qualifies
			// whatever the country.
			return String.instancehelper_equals(language, "ja") || String.instancehelper_equals(language, "es") || (String.instancehelper_equals(language, "zh") && (String.instancehelper_equals(country, "CN") || String.instancehelper_equals(country, "TW"))) || String.instancehelper_equals(language, "de") || String.instancehelper_equals(language, "fr") || String.instancehelper_equals(language, "tr") || String.instancehelper_equals(language, "zh_CN");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List calculateLocalizedNames(string fileNameWithoutExtension, Locale locale)
		{
			// Builds candidate names from least to most specific by extending one buffer. For
			// "help" with ja_JP and no variant, the result is ["help_ja", "help_ja_JP"].
			ArrayList arrayList = new ArrayList(3);
			string language = locale.getLanguage();
			int length = String.instancehelper_length(language);
			string country = locale.getCountry();
			int length2 = String.instancehelper_length(country);
			string variant = locale.getVariant();
			int length3 = String.instancehelper_length(variant);
			if (length + length2 + length3 == 0)
			{
				return arrayList;
			}
			StringBuffer stringBuffer = new StringBuffer(fileNameWithoutExtension);
			stringBuffer.append('_');
			stringBuffer.append(language);
			// An empty part is not added as a candidate, but its separator stays. With no language
			// and country US, the only entry is "help__US".
			if (length > 0)
			{
				arrayList.add(stringBuffer.toString());
			}
			if (length2 + length3 == 0)
			{
				return arrayList;
			}
			stringBuffer.append('_');
			stringBuffer.append(country);
			if (length2 > 0)
			{
				arrayList.add(stringBuffer.toString());
			}
			if (length3 == 0)
			{
				return arrayList;
			}
			stringBuffer.append('_');
			stringBuffer.append(variant);
			arrayList.add(stringBuffer.toString());
			return arrayList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static URL createLocalizedURL(string str1, Class c, string str2)
		{
			URL uRL = null;
			if (str1 == null)
			{
				return null;
			}
			if (c == null)
			{
				if (str2 == null || String.instancehelper_length(str2) == 0)
				{
					Trace.println(79, "Utilities#createLocalizedURL: both reference and path cannot be null.");
					return null;
				}
				if (!String.instancehelper_startsWith(str2, "/devmgr"))
				{
					Trace.println(79, "Utilities#createLocalizedURL: path must be absolute starting from devmgr when the referenceClass isn't specified.");
					return null;
				}
				c = ClassLiteral<Utilities>.Value;
			}
			if (isLocaleLanguageSupported())
			{
				// Splits at the last '.', so "a.b.html" gives base "a.b" and extension ".html"; a
				// name with no dot keeps an empty extension.
				int num = String.instancehelper_lastIndexOf(str1, 46);
				string text;
				string text2;
				if (num != -1)
				{
					text = String.instancehelper_substring(str1, 0, num);
					text2 = String.instancehelper_substring(str1, num);
				}
				else
				{
					text = str1;
					text2 = "";
				}
				List list = calculateLocalizedNames(text, Locale.getDefault());
				// Walks the list backwards so the most specific name is tried first and stops at
				// the first resource found. For "index.html" under "/devmgr/help/" with ja_JP, the
				// order is index_ja_JP.html, then index_ja.html, then the plain name at 539.
				ListIterator listIterator = list.listIterator(list.size());
				while (listIterator.hasPrevious() && uRL == null)
				{
					// C# string concatenation treats a null path as empty, so with a reference
					// class and no path the name is resolved relative to that class's package.
					uRL = c.getResource((object)str2 + (string)listIterator.previous() + text2);
				}
			}
			if (uRL == null)
			{
				uRL = c.getResource((object)str2 + str1);
			}
			return uRL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string replaceHtmlTag(string sourceString, string tagName, string targetString)
		{
			// The tag name goes unescaped into the regex, and it matches only the exact bare tag:
			// "<table>" is replaced, but "<table border=1>" and "<ul>" (for tag "u") are not.
			// Opening and closing forms are replaced in two passes.
			Pattern pattern = Pattern.compile((object)"\\<" + tagName + "\\>");
			Matcher matcher = pattern.matcher((CharSequence)sourceString);
			sourceString = matcher.replaceAll(targetString);
			pattern = Pattern.compile((object)"\\</" + tagName + "\\>");
			matcher = pattern.matcher((CharSequence)sourceString);
			sourceString = matcher.replaceAll(targetString);
			return sourceString;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Utilities()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isNameValid(string str)
		{
			// The length check is needed because the '*' pattern would also accept an empty
			// string. "Array_1#-x" passes, while "my array" fails on the space.
			if (String.instancehelper_length(str) <= 0)
			{
				return false;
			}
			return String.instancehelper_matches(str, "[a-zA-Z0-9_#-]*");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static URL localizeURL(URL url)
		{
			// For "/x/devmgr/help/index.html", the file part is "index.html" and the directory is
			// "/devmgr/help/". The path must contain "/devmgr", because otherwise indexOf returns
			// -1 and substring throws.
			string path = url.getPath();
			int num = String.instancehelper_lastIndexOf(path, 47) + 1;
			string str = String.instancehelper_substring(path, num, String.instancehelper_length(path));
			string str2 = String.instancehelper_substring(path, String.instancehelper_indexOf(path, "/devmgr"), num);
			return createLocalizedURL(str, null, str2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isLanguageRestrictedOnPlatform()
		{
			string language = Locale.getDefault().getLanguage();
			string text = System.getProperty("os.name");
			// Returns true only on Linux, with language ja or zh, when /etc/SuSE-release exists;
			// every other combination returns false before the file is checked.
			if (String.instancehelper_indexOf(text, "Linux") == -1 || !String.instancehelper_equals(language, "ja") && !String.instancehelper_equals(language, "zh"))
			{
				return false;
			}
			File file = new File(System.getProperty("file.separator") + "etc", "SuSE-release");
			if (file.exists())
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void setComboBoxSize(JComboBox jcb)
		{
			Dimension preferredSize = jcb.getPreferredSize();
			// Widens by 30% and truncates, so 100 becomes 130 and 101 becomes 131. The minimum
			// size is set to the same value so layout can't shrink the box below it.
			preferredSize.width = (int)((double)preferredSize.width * 1.3);
			((JComponent)jcb).setMinimumSize(preferredSize);
			((JComponent)jcb).setPreferredSize(preferredSize);
		}

		/// <summary>
		/// Encodes a string to UTF-8 encoded bytes
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.io.UnsupportedEncodingException"
		})]
		public static byte[] getUTF8EncodedBytes(string str)
		{
			byte[] result;
			try
			{
				result = String.instancehelper_getBytes(str, "UTF-8");
			}
			catch (UnsupportedEncodingException)
			{
				Trace.println(79, $"UnsupportedEncodingException caught when trying to encode string \"{str}\" to UTF-8.");
				// Logs and then rethrows the same exception, so callers still have to handle it.
				throw;
			}
			return result;
		}

		/// <summary>
		/// Decodes UTF-8 encoded bytes to a string
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getStringFromUTF8EncodedBytes(byte[] barr)
		{
			try
			{
				return String.newhelper(barr, "UTF-8");
			}
			catch (UnsupportedEncodingException)
			{
			}
			// The decoding failure is swallowed here: the caller gets the localized error text
			// from SharedResource instead of an exception.
			Trace.println(79, $"UnsupportedEncodingException caught when trying to decode UTF-8 bytes to string, \"{barr}\".");
			return SharedResource.getString("UNSUPPORTED_ENCODING_ERROR_STRING");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool usingXPClassic()
		{
			LookAndFeel lookAndFeel = UIManager.getLookAndFeel();
			int num = 0;
			// Returns true only when the Windows look and feel is active, is not the Classic
			// variant (checked by class name), and either swing.noxp is set or the desktop reports
			// the XP theme inactive. If the desktop property is missing, the result is false.
			if (lookAndFeel is WindowsLookAndFeel && !String.instancehelper_endsWith(Object.instancehelper_getClass(lookAndFeel).getName(), "WindowsClassicLookAndFeel"))
			{
				if (System.getProperty("swing.noxp") != null)
				{
					num = 1;
				}
				else
				{
					Toolkit defaultToolkit = Toolkit.getDefaultToolkit();
					Boolean @object = (Boolean)defaultToolkit.getDesktopProperty("win.xpstyle.themeActive");
					if (@object != null)
					{
						int num2 = (Boolean.TRUE.equals(@object) ? 1 : 0);
						if (num2 == 0)
						{
							num = 1;
						}
					}
				}
			}
			return num != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string removeHtmlTags(string str)
		{
			// Lowercasing first makes tag matching case-insensitive, but the returned text is also
			// all lowercase. For "<B>Hi</B><br>There", the result is " hi  there".
			string text = String.instancehelper_toLowerCase(str);
			string[] array = new string[7] { "html", "body", "table", "br", "u", "b", "i" };
			for (int i = 0; i < array.Length; i++)
			{
				text = replaceHtmlTag(text, array[i], " ");
			}
			// Cell, row and paragraph tags become " ," so table content reads as a comma-separated
			// list rather than running together.
			string[] array2 = new string[3] { "td", "tr", "p" };
			for (int j = 0; j < array2.Length; j++)
			{
				text = replaceHtmlTag(text, array2[j], " ,");
			}
			return text;
		}

		/// <summary>
		/// Returns the literal 2, the same value as MAX_FLASHCACHE_VOLUMES; the two are not linked,
		/// so changing one leaves the other unchanged.
		/// </summary>
		public static int getMaxFlashCacheVolumes()
		{
			return 2;
		}
	}
}
