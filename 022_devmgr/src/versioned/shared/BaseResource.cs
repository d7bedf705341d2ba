/*
 * Looks up localized strings, mnemonic characters and icons in ResourceBundles, falling back to a
 * second bundle when a key is missing. The locale comes from getLocale: a thread that called
 * lockForLocale gets its own forced locale until it calls unlock, and every other thread gets the
 * JVM default. All of that state is read and written under a lock on the BaseResource class. An
 * icon key resolves through a bundle to a file name, and that name resolves to a classpath
 * resource under an image folder. Results are cached by key plus bundle name, and a missing icon
 * is cached as the placeholder icon.
 */
using System;
using devmgr.shared;
using devmgr.trace;
using IKVM.Attributes;
using java.lang;
using java.net;
using java.util;
using java.util.logging;
using javax.swing;
using Exception = java.lang.Exception;
using Object = System.Object;
using String = System.String;
namespace devmgr.versioned.shared
{
	public class BaseResource : Object, ResourceConstants
	{
		/// <summary>
		/// Set once in the static constructor; while it is false, lockForLocale does nothing and
		/// every thread uses the default locale.
		/// </summary>
		private static bool m_LocaleLanguageSupported = false;
		/// <summary>
		/// Maps each locking Thread to its forced Locale. It is created on the first lock and set
		/// back to null when the last thread unlocks.
		/// </summary>
		private static Map m_LocaleLockMap;
		/// <summary>
		/// True while the map holds at least one thread. getLocale and unlock touch the map only
		/// when this is set, because the map may be null otherwise.
		/// </summary>
		private static bool m_IsForcingLocale = false;
		private static TraceComponent MRE_TRACE_COMPONENT = Trace.getComponent(121);
		/// <summary>
		/// Absolute classpath folder for shared images, built from RELATIVE_IMAGE_PATH by
		/// getImagePath.
		/// </summary>
		protected internal static String GLOBAL_IMAGE_PATH;
		/// <summary>
		/// Keyed by icon key concatenated with bundle name, so the same key read from two bundles
		/// is cached separately.
		/// </summary>
		private static Map m_IconCache;
		/// <summary>
		/// Placeholder handed out when no bundle yields a usable icon URL.
		/// </summary>
		private static ImageIcon MISSING_ICON;
		public static Locale NO_LOCALE = new Locale("", "", "");
		/// <summary>
		/// Returned by getCharacter when the looked-up string is empty.
		/// </summary>
		public const char UNKNOWN_CHAR = '\u0000';
		protected internal const String GLOBAL_RESOURCE_NAME = "devmgr/versioned/shared/SharedStrings";
		/// <summary>
		/// Each leading "../" climbs one package level above BaseResource's own package; see
		/// getImagePath.
		/// </summary>
		private const String RELATIVE_IMAGE_PATH = "../sam/images/";
		[HideFromReflection]
		public const String OK = "OK";
		[HideFromReflection]
		public const String CANCEL = "CANCEL";
		[HideFromReflection]
		public const String HELP = "HELP";
		[HideFromReflection]
		public const String HELP_MNEMONIC = "HELP_MNEMONIC";
		[HideFromReflection]
		public const String CLOSE = "CLOSE";
		[HideFromReflection]
		public const String CLOSE_MNEMONIC = "CLOSE_MNEMONIC";
		[HideFromReflection]
		public const String YES = "YES";
		[HideFromReflection]
		public const String YES_MNEMONIC = "YES_MNEMONIC";
		[HideFromReflection]
		public const String NO = "NO";
		[HideFromReflection]
		public const String NO_MNEMONIC = "NO_MNEMONIC";
		[HideFromReflection]
		public const String APPLY = "APPLY";
		[HideFromReflection]
		public const String APPLY_MNEMONIC = "APPLY_MNEMONIC";
		[HideFromReflection]
		public const String BACK = "BACK";
		[HideFromReflection]
		public const String BACK_MNEMONIC = "BACK_MNEMONIC";
		[HideFromReflection]
		public const String NEXT = "NEXT";
		[HideFromReflection]
		public const String NEXT_MNEMONIC = "NEXT_MNEMONIC";
		[HideFromReflection]
		public const String FINISH = "FINISH";
		[HideFromReflection]
		public const String FINISH_MNEMONIC = "FINISH_MNEMONIC";
		[HideFromReflection]
		public const String LAST = "LAST";
		[HideFromReflection]
		public const String START = "START";
		[HideFromReflection]
		public const String STOP = "STOP";
		[HideFromReflection]
		public const String MAX_TIME_OFFSET_FOR_SYNCH = "MAX_TIME_OFFSET_FOR_SYNCH";
		[HideFromReflection]
		public const String ICON_VOLUME_READ_ONLY = "ICON_VOLUME_READ_ONLY";
		[HideFromReflection]
		public const String CHART_VALUE_UNIT_SEPERATOR = "CHART_VALUE_UNIT_SEPERATOR";
		[HideFromReflection]
		public const String TITLE_VOLUME_GROUPS = "TITLE_VOLUME_GROUPS";
		[HideFromReflection]
		public const String VOLUME_GROUPS_AND_VOLUMES = "VOLUME_GROUPS_AND_VOLUMES";
		[HideFromReflection]
		public const String VOLUME_GROUPS_NUMBER = "VOLUME_GROUPS_NUMBER";
		[HideFromReflection]
		public const String VOLUME_NUMBER = "VOLUME_NUMBER";
		[HideFromReflection]
		public const String VOLUME_GROUPS_AND_VOLUMES_MNEMONIC = "VOLUME_GROUPS_AND_VOLUMES_MNEMONIC";
		[HideFromReflection]
		public const String TITLE_REFRESH_ERROR = "TITLE_REFRESH_ERROR";
		[HideFromReflection]
		public const String TEXT_REFRESH_ERROR_CACHED = "TEXT_REFRESH_ERROR_CACHED";
		[HideFromReflection]
		public const String ICON_DRIVE_ASSIGNED_FAILED = "ICON_DRIVE_ASSIGNED_FAILED";
		[HideFromReflection]
		public const String ICON_DRIVE_ASSIGNED_NEEDS_ATTENTION = "ICON_DRIVE_ASSIGNED_NEEDS_ATTENTION";
		[HideFromReflection]
		public const String ICON_DRIVE_ASSIGNED_OPTIMAL = "ICON_DRIVE_ASSIGNED_OPTIMAL";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_INUSE_FAILED = "ICON_DRIVE_HOT_SPARE_INUSE_FAILED";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_INUSE_NEEDS_ATTENTION = "ICON_DRIVE_HOT_SPARE_INUSE_NEEDS_ATTENTION";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_INUSE_OPTIMAL = "ICON_DRIVE_HOT_SPARE_INUSE_OPTIMAL";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_STDBY_FAILED = "ICON_DRIVE_HOT_SPARE_STDBY_FAILED";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_STDBY_NEEDS_ATTENTION = "ICON_DRIVE_HOT_SPARE_STDBY_NEEDS_ATTENTION";
		[HideFromReflection]
		public const String ICON_DRIVE_HOT_SPARE_STDBY_OPTIMAL = "ICON_DRIVE_HOT_SPARE_STDBY_OPTIMAL";
		[HideFromReflection]
		public const String ICON_DRIVE_REPLACED = "ICON_DRIVE_REPLACED";
		[HideFromReflection]
		public const String ICON_DRIVE_UNASSIGNED_FAILED = "ICON_DRIVE_UNASSIGNED_FAILED";
		[HideFromReflection]
		public const String ICON_DRIVE_UNASSIGNED_NEEDS_ATTENTION = "ICON_DRIVE_UNASSIGNED_NEEDS_ATTENTION";
		[HideFromReflection]
		public const String ICON_UNASSIGNED_OPTIMAL_DRIVE = "ICON_UNASSIGNED_OPTIMAL_DRIVE";

		/// <summary>
		/// The order matters: the image path and the cache must exist before the placeholder icon
		/// is loaded, because getIcon reads both.
		/// </summary>
		static BaseResource()
		{
			GLOBAL_IMAGE_PATH = getImagePath(typeof(BaseResource), RELATIVE_IMAGE_PATH);
			m_LocaleLanguageSupported = Utilities.isLocaleLanguageSupported();
			m_IconCache = new SoftHashMap();
			MISSING_ICON = getIcon(typeof(BaseResource), "ICON_MISSING", GLOBAL_RESOURCE_NAME, "", null, null, null);
		}

		protected internal BaseResource()
		{
		}

		/// <summary>
		/// Forces locale l for the calling thread only, and only when locale language support is
		/// on. Each call should be paired with unlock on the same thread.
		/// </summary>
		public static void lockForLocale(Locale l)
		{
			Class localeLockObject = typeof(BaseResource);
			lock (localeLockObject)
			{
				if (m_LocaleLanguageSupported == true)
				{
					// This is a reference comparison, so an equal but distinct Locale object is
					// still registered as forced.
					if (l != Locale.getDefault())
					{
						if (m_LocaleLockMap == null)
						{
							m_LocaleLockMap = new HashMap();
						}
						m_LocaleLockMap.put(Thread.currentThread(), l);
						m_IsForcingLocale = true;
					}
				}
			}
		}

		public static bool isForcingLocale(Locale l)
		{
			// Compares by identity, so an equal but distinct Locale instance gives false. Under the
			// lock, the flag check keeps the map from being read after unlock() has set it to null.
			Class localeLockObject = typeof(BaseResource);
			lock (localeLockObject)
			{
				return m_IsForcingLocale == true && m_LocaleLockMap.get(Thread.currentThread()) == l;
			}
		}

		/// <summary>
		/// Looks up key str1 in bundle str2 for locale l. If the key or bundle is missing and a
		/// distinct fallback bundle str3 is given, it retries there. A null bundle name, a null
		/// locale or any failure yields "". b only controls whether an unresolved fallback is
		/// traced.
		/// </summary>
		protected internal static String getString(String str1, String str2, Locale l, String str3, bool b)
		{
			String str = "";
			if (str2 == null)
			{
				MRE_TRACE_COMPONENT.println(Level.WARNING, "BaseResource.getString - A null resource bundle name.");
				return str;
			}
			if (l == null)
			{
				MRE_TRACE_COMPONENT.println(Level.WARNING, "BaseResource.getString - A null locale.");
				return str;
			}
			try
			{
				ResourceBundle resourceBundle = ResourceBundle.getBundle(str2, l);
				str = resourceBundle.getString(str1);
			}
			catch (MissingResourceException missingResourceException)
			{
				// String != on System.String compares values. The recursive call passes str3 as
				// both bundle and fallback, so this test is false inside it and the fallback is
				// tried at most once.
				if (str3 != null && str2 != str3)
				{
					// Example: if key "OK" is missing from "devmgr/dmv/DmvStrings", it is read
					// from "devmgr/versioned/shared/SharedStrings"; if it is absent there too, the
					// result is "".
					str = getString(str1, str3, l, str3, b);
					if (str.Equals("") && b == true && MRE_TRACE_COMPONENT.isTracing(Level.INFO) == true)
					{
						MRE_TRACE_COMPONENT.println(Level.INFO, "key: {0}, base: {1}, global {2}", new Object[]
						{
							str1,
							str2,
							str3
						});
						MRE_TRACE_COMPONENT.printStackTrace(Level.INFO, missingResourceException);
					}
				}
			}
			catch (Exception ex)
			{
				MRE_TRACE_COMPONENT.println(Level.WARNING, "Method getString() caught an exception other than missing resource!\t{0}", new Object[]
				{
					str1
				});
				MRE_TRACE_COMPONENT.printStackTrace(Level.WARNING, ex);
			}
			return str;
		}

		/// <summary>
		/// Returns the calling thread's forced locale if it has one, otherwise Locale.getDefault().
		/// This includes the case where other threads are forcing a locale but this one is not.
		/// </summary>
		protected internal static Locale getLocale()
		{
			Locale result;
			Class localeLockObject = typeof(BaseResource);
			lock (localeLockObject)
			{
				if (m_IsForcingLocale == true)
				{
					Locale locale = (Locale)m_LocaleLockMap.get(Thread.currentThread());
					if (locale == null)
					{
						locale = Locale.getDefault();
					}
					result = locale;
				}
				else
				{
					result = Locale.getDefault();
				}
			}
			return result;
		}

		protected internal static char getCharacter(String str1, String str2, String str3)
		{
			String value = getString(str1, str2, getLocale(), str3, true);
			if (value.Length > 0)
			{
				return value[0];
			}
			return '\u0000';
		}

		/// <summary>
		/// Looks up icon key str1 in bundle str2 and loads the named file from folder str3 relative
		/// to class c1. If no URL results, it repeats the lookup against bundle str4, folder str5
		/// and class c2. The result is cached under str1 + str2.
		/// </summary>
		protected internal static ImageIcon getIcon(Class c1, String str1, String str2, String str3, Class c2, String str4, String str5)
		{
			String key = new StringBuilder().append(str1).append(str2).toString();
			ImageIcon imageIcon = (ImageIcon)m_IconCache.get(key);
			if (imageIcon != null)
			{
				return imageIcon;
			}
			URL iconURL = getIconURL(c1, str1, str2, str3);
			if (iconURL != null)
			{
				imageIcon = new ImageIcon(iconURL);
			}
			else
			{
				// The nested call passes null fallbacks, so it ends in the placeholder branch when
				// the key is not found there either.
				if (c2 != null && str4 != null && str2 != str4)
				{
					imageIcon = getIcon(c2, str1, str4, str5, null, null, null);
					// If the primary bundle defines the key as an empty string, the icon is
					// treated as deliberately absent and null is returned. If the primary bundle
					// lacks the key entirely, the placeholder is kept.
					if (imageIcon == MISSING_ICON)
					{
						try
						{
							String value = ResourceBundle.getBundle(str2, getLocale()).getString(str1);
							if (value.Length == 0)
							{
								imageIcon = null;
							}
						}
						catch (MissingResourceException)
						{
						}
					}
				}
				else
				{
					imageIcon = MISSING_ICON;
					if (MRE_TRACE_COMPONENT.isTracing(Level.INFO))
					{
						MRE_TRACE_COMPONENT.println(Level.INFO, "BaseResource#getIcon loaded null URL for key = \"{0}\"", new Object[]
						{
							str1
						});
						MRE_TRACE_COMPONENT.printStackTrace(Level.INFO, new Exception());
					}
				}
			}
			// The placeholder is cached too, so a missing icon is not searched for again on later
			// calls with the same key and bundle.
			m_IconCache.put(key, imageIcon);
			return imageIcon;
		}

		/// <summary>
		/// Reads the file name for key str1 from bundle str2 with no fallback and no trace, trims
		/// it, and resolves str3 + name through Class.getResource. Example: folder
		/// "/a/b/sam/images/" and name "x.gif" look up "/a/b/sam/images/x.gif". An empty name
		/// returns null without a trace.
		/// </summary>
		protected internal static URL getIconURL(Class c, String str1, String str2, String str3)
		{
			URL result = null;
			String text = getString(str1, str2, getLocale(), null, false).Trim();
			if (text.Length > 0)
			{
				result = c.getResource(new StringBuilder().append(str3).append(text).toString());
				if (result == null && MRE_TRACE_COMPONENT.isTracing(Level.INFO))
				{
					MRE_TRACE_COMPONENT.println(Level.INFO, "Call to BaseResource#getIconURL() returned a null URL for: {0}", new Object[]
					{
						str1
					});
					MRE_TRACE_COMPONENT.printStackTrace(Level.INFO, new Exception());
				}
			}
			return result;
		}

		/// <summary>
		/// Uses the global bundle and the global image folder as the fallback.
		/// </summary>
		protected internal static ImageIcon getIcon(Class c, String str1, String str2, String str3)
		{
			return getIcon(c, str1, str2, str3, typeof(BaseResource), GLOBAL_RESOURCE_NAME, GLOBAL_IMAGE_PATH);
		}

		/// <summary>
		/// Turns a path that starts with "../" into an absolute classpath folder. Each "../"
		/// removes one trailing segment from c's package name. Example: package "a.b.c" with
		/// "../sam/images/" gives "/a/b/sam/images/". An empty str returns "".
		/// </summary>
		protected internal static String getImagePath(Class c, String str)
		{
			int num = 0;
			int num2 = 0;
			String text = str;
			if (text.Length > 0)
			{
				// Every "../" is removed, not only the leading ones, and the rest is appended
				// after the package folder.
				String text2 = text.Replace("../", "");
				String packageName = c.getPackage().getName();
				while ((num = text.IndexOf("../", num, StringComparison.Ordinal)) != -1)
				{
					// Advancing one character past each match means the next search starts after
					// it, so "../../" counts as 2.
					num++;
					num2++;
				}
				for (int i = 0; i < num2; i++)
				{
					int num3 = packageName.LastIndexOf('.');
					// When there are more "../" than package levels, the package becomes empty and
					// the result starts with just "/" followed by the rest of the path.
					if (num3 == -1)
					{
						packageName = "";
					}
					else
					{
						packageName = packageName.Substring(0, num3);
					}
				}
				text = "";
				if (packageName.Length > 0)
				{
					text = new StringBuilder().append(text).append('/').append(packageName.Replace('.', '/')).toString();
				}
				text = new StringBuilder().append(text).append('/').append(text2).toString();
			}
			return text;
		}

		[Obsolete]
		public static void lockForEnglish()
		{
			lockForLocale(Locale.ENGLISH);
		}

		public static bool isLocaleLanguageSupported()
		{
			return m_LocaleLanguageSupported;
		}

		/// <summary>
		/// Removes the calling thread's forced locale. Once no thread is left, it clears the flag
		/// and drops the map. When nothing is being forced at all, the call is silently ignored.
		/// </summary>
		public static void unlock()
		{
			Class localeLockObject = typeof(BaseResource);
			lock (localeLockObject)
			{
				if (m_IsForcingLocale == true)
				{
					// The calling thread was not locked; only a warning stack trace is logged, and
					// the other threads' entries stay.
					if (m_LocaleLockMap.remove(Thread.currentThread()) == null)
					{
						MRE_TRACE_COMPONENT.printStackTrace(Level.WARNING, new Exception(new StringBuilder().append("BaseResouce#unlock - Unlocking a thread that wasn't locked, ").append(Thread.currentThread()).append(".").toString()));
					}
					else if (m_LocaleLockMap.isEmpty())
					{
						m_IsForcingLocale = false;
						m_LocaleLockMap = null;
					}
				}
			}
		}

		[Obsolete]
		public static bool isForcingEnglish()
		{
			return isForcingLocale(Locale.ENGLISH);
		}

		/// <summary>
		/// Tells whether the calling thread has any forced locale, whichever locale that is.
		/// </summary>
		public static bool isForcingLocale()
		{
			Class localeLockObject = typeof(BaseResource);
			lock (localeLockObject)
			{
				return m_IsForcingLocale == true && m_LocaleLockMap.containsKey(Thread.currentThread());
			}
		}

		[Obsolete]
		protected internal static String getEnglishString(String str1, String str2)
		{
			return getString(str1, str2, Locale.ENGLISH, GLOBAL_RESOURCE_NAME, true);
		}

		protected internal static String getString(String str1, String str2)
		{
			return getString(str1, str2, getLocale(), GLOBAL_RESOURCE_NAME, true);
		}

		protected internal static String getString(String str1, String str2, bool b)
		{
			// b is passed through to control whether a failed fallback lookup is traced.
			return getString(str1, str2, getLocale(), GLOBAL_RESOURCE_NAME, b);
		}

		[Obsolete]
		public static String getGlobalString(String str)
		{
			// Reads only the global bundle; the null fallback means a missing key returns ""
			// without a further lookup.
			return getString(str, GLOBAL_RESOURCE_NAME, getLocale(), null, true);
		}

		protected internal static char getCharacter(String str1, String str2)
		{
			return getCharacter(str1, str2, GLOBAL_RESOURCE_NAME);
		}

		[Obsolete]
		public static char getGlobalChar(String str)
		{
			return getCharacter(str, GLOBAL_RESOURCE_NAME, null);
		}

		/// <summary>
		/// Unlike getIcon, this neither caches anything nor substitutes the placeholder; it returns
		/// null when both lookups fail.
		/// </summary>
		protected internal static URL getIconURL(Class c1, String str1, String str2, String str3, Class c2, String str4, String str5)
		{
			URL iconURL = getIconURL(c1, str1, str2, str3);
			if (iconURL == null)
			{
				iconURL = getIconURL(c2, str1, str4, str5);
			}
			return iconURL;
		}

		[Obsolete]
		public static Icon getGlobalIcon(String str)
		{
			// The primary and fallback bundles are the same here, so getIcon skips the fallback
			// branch and a missing key returns the placeholder directly.
			return getIcon(typeof(BaseResource), str, GLOBAL_RESOURCE_NAME, GLOBAL_IMAGE_PATH);
		}
	}
}
