/*
 * Answers product-variant questions from the storageManager system property. The class has only
 * static members, and its private constructor prevents instances.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;

namespace com.galdalor.apps.scom
{
	public class VariationFactory : java.lang.Object
	{
		internal const string STORAGE_MANAGER = "storageManager";

		internal const string MERCURY = "6";

		internal const string BRASANO = "8";

		internal const string ACCENT = "3";

		/// <summary>
		/// SoftwareComponentID falls back to this same value when the property is unset.
		/// </summary>
		internal const string GENERIC = "0";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			6,
			134
		})]
		private VariationFactory()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66,
			139,
			191,
			7,
			130
		})]
		public static bool isDefaultGroupAlwaysSupported()
		{
			string text = java.lang.System.getProperty("storageManager");
			// Only the values "8" and "3" return true; an unset property gives false.
			if (text != null && (text.Equals("8") || text.Equals("3")))
			{
				return true;
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			86,
			139,
			150,
			130
		})]
		public static bool isServiceTagDisplayed()
		{
			string text = java.lang.System.getProperty("storageManager");
			// Returns true only when the property is exactly "6"; an unset property gives false.
			return text != null && text.Equals("6");
		}
	}
}
