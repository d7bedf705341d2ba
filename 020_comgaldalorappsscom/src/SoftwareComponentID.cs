/*
 * Works out which optional software features are enabled for the running product variant and
 * represents each one as an immutable string identifier. getSupportedComponents reads the
 * storageManager system property and looks up a comma-separated feature list in a resource bundle
 * keyed by that value. It then wraps each token in a new instance. The public static fields name
 * the known features, and when trace level 97 is enabled, each listed token without a matching
 * SW_FEATURE_ constant is reported. The bundle is loaded once in the static constructor, after the
 * feature constants are created.
 */
using System;
using System.Runtime.CompilerServices;
using devmgr.trace;
using IKVM.Attributes;
using java.lang;
using java.text;
using java.util;
using ikvm.@internal;

namespace com.galdalor.apps.scom
{
	public sealed class SoftwareComponentID : java.lang.Object
	{
		/// <summary>
		/// Holds the raw feature token, for example "ISCSI"; it is the only data that hashCode
		/// uses.
		/// </summary>
		private string m_ID;

		[Modifiers(Modifiers.Final | Modifiers.Static)]
		internal static ResourceBundle RESOURCE_BUNDLE;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_ISCSI_IPV6;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_ISCSI;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_ETHERNET_IPV6;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_EXCLUDE_RAID3;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_DISABLE_UTM_CHANGE;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_MERCURY_SUPPORT;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_DDC_AUTOCOLLECT;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_DDC_SUPPRESS_MEL_ALERT;
		[Modifiers(Modifiers.Final | Modifiers.Public | Modifiers.Static)]
		public static SoftwareComponentID SW_FEATURE_DISPLAY_DEFAULT_GROUP;

		internal const string OEM_PROPERTY_KEY = "OEM_{0}_FEATURES";
		internal const string FEATURE_PATTERN = "SW_FEATURE_{0}";
		internal const string BUNDLE_NAME = "com.zenmetix.apps.scom.VariationStrings";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			97,
			240,
			69,
			191,
			29,
			161
		})]
		private static string getComponentsString()
		{
			// If the property is absent, the generic key "0" is used.
			string str = java.lang.System.getProperty("storageManager", "0");
			try
			{
				// For example, property "8" looks up key OEM_8_FEATURES. A missing key falls
				// through to the generic OEM_0_FEATURES entry, and if that entry is also missing,
				// the MissingResourceException reaches the caller.
				return SoftwareComponentID.RESOURCE_BUNDLE.getString(MessageFormat.format("OEM_{0}_FEATURES", new object[]
				{
					str
				}));
			}
			catch (MissingResourceException)
			{
			}
			return SoftwareComponentID.RESOURCE_BUNDLE.getString(MessageFormat.format("OEM_{0}_FEATURES", new object[]
			{
				"0"
			}));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			50,
			104,
			103
		})]
		private SoftwareComponentID(string id)
		{
			this.m_ID = id;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			127,
			255,
			46,
			76,
			229,
			55,
			129,
			255,
			12,
			71,
			229,
			61,
			129,
			136
		})]
		private static void traceMissingConstants(string component)
		{
			try
			{
				// Uses reflection on the public static fields: component "ISCSI" checks for a
				// field named SW_FEATURE_ISCSI. Only a missing field is traced, and the field
				// found is not used.
				ClassLiteral<SoftwareComponentID>.Value.getField(MessageFormat.format("SW_FEATURE_{0}", new object[]
				{
					component
				}));
			}
			catch (NoSuchFieldException)
			{
				Trace.println(97, new java.lang.StringBuilder().append("SoftwareComponentID - A constant doesn't exist for feature, ").append(component).append(".").ToString());
			}
			catch (java.lang.SecurityException exception)
			{
				Trace.printStackTrace(79, exception);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			66,
			112,
			166,
			139,
			108,
			141,
			137,
			200
		})]
		internal static SoftwareComponentID[] getSupportedComponents()
		{
			// StringTokenizer skips empty tokens between consecutive commas but does not trim
			// spaces, so "ISCSI, DDC_AUTOCOLLECT" yields "ISCSI" and " DDC_AUTOCOLLECT".
			StringTokenizer stringTokenizer = new StringTokenizer(SoftwareComponentID.getComponentsString(), ",");
			ArrayList arrayList = new ArrayList();
			while (stringTokenizer.hasMoreElements())
			{
				string text = (string)stringTokenizer.nextElement();
				// Each token gets a new instance, distinct from the matching static constant.
				arrayList.add(new SoftwareComponentID(text));
				if (Trace.isTracing(97))
				{
					SoftwareComponentID.traceMissingConstants(text);
				}
			}
			return (SoftwareComponentID[])arrayList.toArray(new SoftwareComponentID[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			91,
			128
		})]
		public override int hashCode()
		{
			// A null ID hashes to 31; any other ID hashes to its string hash plus 31.
			return 31 + ((this.m_ID != null) ? java.lang.String.instancehelper_hashCode(this.m_ID) : 0);
		}

		[LineNumberTable(new byte[]
		{
			159,
			188,
			175,
			175,
			207,
			207,
			207,
			207,
			207,
			207,
			239,
			73
		})]
		static SoftwareComponentID()
		{
			SoftwareComponentID.SW_FEATURE_ISCSI_IPV6 = new SoftwareComponentID("ISCSI_IPV6");
			SoftwareComponentID.SW_FEATURE_ISCSI = new SoftwareComponentID("ISCSI");
			SoftwareComponentID.SW_FEATURE_ETHERNET_IPV6 = new SoftwareComponentID("ETHERNET_IPV6");
			SoftwareComponentID.SW_FEATURE_EXCLUDE_RAID3 = new SoftwareComponentID("EXCLUDE_RAID3");
			SoftwareComponentID.SW_FEATURE_DISABLE_UTM_CHANGE = new SoftwareComponentID("DISABLE_UTM_CHANGE");
			SoftwareComponentID.SW_FEATURE_MERCURY_SUPPORT = new SoftwareComponentID("MERCURY_SUPPORT");
			SoftwareComponentID.SW_FEATURE_DDC_AUTOCOLLECT = new SoftwareComponentID("DDC_AUTOCOLLECT");
			SoftwareComponentID.SW_FEATURE_DDC_SUPPRESS_MEL_ALERT = new SoftwareComponentID("DDC_SUPPRESS_MEL_ALERT");
			SoftwareComponentID.SW_FEATURE_DISPLAY_DEFAULT_GROUP = new SoftwareComponentID("DISPLAY_DEFAULT_GROUP");
			// Assigned last, and nothing in the initializer reads it before this point.
			SoftwareComponentID.RESOURCE_BUNDLE = ResourceBundle.getBundle("com.zenmetix.apps.scom.VariationStrings");
		}
	}
}
