/*
 * Reads localized strings and mnemonic characters from the "devmgr/dmv/DmvStrings" bundle through
 * BaseResource, naming that same bundle as the fallback, so a key missing from the caller's bundle
 * is looked up there before an empty string comes back. Icon lookups are passed to BaseResource
 * unchanged.
 */
using System;
using devmgr.versioned.shared;
using java.lang;
using java.util;
using javax.swing;
using String = System.String;
namespace devmgr.shared
{
	public class SharedBaseResource : BaseResource
	{
		protected internal const String GLOBAL_RESOURCE_BUNDLE = "devmgr/dmv/DmvStrings";

		protected internal SharedBaseResource()
		{
		}

		[Obsolete]
		public static String getEnglishString(String str1, String str2)
		{
			// Uses English whatever locale the current thread has forced.
			return BaseResource.getString(str1, str2, Locale.ENGLISH, "devmgr/dmv/DmvStrings", true);
		}

		public static String getString(String str1, String str2)
		{
			return BaseResource.getString(str1, str2, BaseResource.getLocale(), "devmgr/dmv/DmvStrings", true);
		}

		public static String getString(String str1, String str2, Locale l)
		{
			return BaseResource.getString(str1, str2, l, "devmgr/dmv/DmvStrings", true);
		}

		public static ImageIcon getIcon(Class c, String str1, String str2, String str3)
		{
			return BaseResource.getIcon(c, str1, str2, str3);
		}

		public static char getCharacter(String str1, String str2)
		{
			return BaseResource.getCharacter(str1, str2, "devmgr/dmv/DmvStrings");
		}
	}
}
