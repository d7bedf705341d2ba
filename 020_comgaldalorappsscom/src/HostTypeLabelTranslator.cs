/*
 * Maps a host-type label, given as a string or as bytes decoded through UnicodeTranslator, to a
 * fixed resource-style key such as HOST_TYPE_LABEL_LNX, and encodes strings to bytes through the
 * same translator. The byte overload decodes first and then runs the string mapping, so both paths
 * give identical keys for the same label. All members are static, and the private constructor
 * keeps the class from being instantiated.
 */
namespace com.galdalor.apps.scom
{
using System;

	public class HostTypeLabelTranslator : java.lang.Object
	{
		public static string getUnTranslatedLabel(byte[] bytes)
		{
			return devmgr.versioned.symbol.UnicodeTranslator.getString(bytes);
		}

		/// <summary>
		/// Compares the label against each known code in turn with exact, case-sensitive equality;
		/// the first match sets the key and the remaining branches are skipped. A label that
		/// matches none of them leaves text empty, and the check at the end turns that into a fixed
		/// fallback message instead of returning an empty string.
		/// </summary>
		public static string getTranslatedLabel(string label)
		{
			var text = "";
			var flag = true;
			if (java.lang.String.instancehelper_equals(label, "AIX"))
			{
				text = "HOST_TYPE_LABEL_AIX";
			}
			else if (java.lang.String.instancehelper_equals(label, "AIXAVT"))
			{
				text = "HOST_TYPE_LABEL_AIXAVT";
			}
			else if (java.lang.String.instancehelper_equals(label, "LNX"))
			{
				text = "HOST_TYPE_LABEL_LNX";
			}
			else if (java.lang.String.instancehelper_equals(label, "NWR"))
			{
				text = "HOST_TYPE_LABEL_NWR";
			}
			else if (java.lang.String.instancehelper_equals(label, "IRX"))
			{
				text = "HOST_TYPE_LABEL_IRX";
			}
			else if (java.lang.String.instancehelper_equals(label, "SOL"))
			{
				text = "HOST_TYPE_LABEL_SOL";
			}
			else if (java.lang.String.instancehelper_equals(label, "WNTNCLSP5"))
			{
				if (flag)
				{
					text = "HOST_TYPE_LABEL_WINDOWS";
				}
				else
				{
					text = "HOST_TYPE_LABEL_WNTNCLSP5";
				}
			}
			else if (java.lang.String.instancehelper_equals(label, "W2KNETCL"))
			{
				if (flag)
				{
					text = "HOST_TYPE_LABEL_WINDOWS";
				}
				else
				{
					text = "HOST_TYPE_LABEL_W2KNETCL";
				}
			}
			else if (java.lang.String.instancehelper_equals(label, "W2KNETNCL"))
			{
				if (flag)
				{
					text = "HOST_TYPE_LABEL_WINDOWS";
				}
				else
				{
					text = "HOST_TYPE_LABEL_W2KNETNCL";
				}
			}
			else if (java.lang.String.instancehelper_equals(label, "W2KNETCLDMP"))
			{
				if (flag)
				{
					text = "HOST_TYPE_LABEL_WINDOWS_DMP";
				}
				else
				{
					text = "HOST_TYPE_LABEL_W2KNETCLDMP";
				}
			}
			else if (java.lang.String.instancehelper_equals(label, "W2KNETNCLDMP"))
			{
				if (flag)
				{
					text = "HOST_TYPE_LABEL_WINDOWS_DMP";
				}
				else
				{
					text = "HOST_TYPE_LABEL_W2KNETNCLDMP";
				}
			}
			else if (java.lang.String.instancehelper_equals(label, "PTX"))
			{
				text = "HOST_TYPE_LABEL_PTX";
			}
			else if (java.lang.String.instancehelper_equals(label, "NWRFO"))
			{
				text = "HOST_TYPE_LABEL_NWRFO";
			}
			else if (java.lang.String.instancehelper_equals(label, "MacTPGSALUA"))
			{
				text = "HOST_TYPE_LABEL_MacTPGSALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "SolTPGSALUA"))
			{
				text = "HOST_TYPE_LABEL_SolTPGSALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "LnxALUA"))
			{
				text = "HOST_TYPE_LABEL_LnxALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "HPXTPGS"))
			{
				text = "HOST_TYPE_LABEL_HPXTPGS";
			}
			else if (java.lang.String.instancehelper_equals(label, "WinTPGSALUA"))
			{
				text = "HOST_TYPE_LABEL_WinTPGSALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "LnxTPGSALUA"))
			{
				text = "HOST_TYPE_LABEL_LnxTPGSALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "VmwTPGSALUA"))
			{
				text = "HOST_TYPE_LABEL_VmwTPGSALUA";
			}
			else if (java.lang.String.instancehelper_equals(label, "LnxTPGSALUA_PM"))
			{
				text = "HOST_TYPE_LABEL_LnxTPGSALUA_PM";
			}

			// An empty key only results when no branch matched, so a label such as "lnx" in lower
			// case reaches this fallback.
			if (java.lang.String.instancehelper_length(text) == 0)
			{
				return "Unknkown host type";
			}

			return text;
		}

		/// <summary>
		/// Example: bytes that decode to "SOL" yield HOST_TYPE_LABEL_SOL.
		/// </summary>
		public static string getTranslatedLabel(byte[] bytes)
		{
			return getTranslatedLabel(getUnTranslatedLabel(bytes));
		}

		public static byte[] getBytes(string label)
		{
			return devmgr.versioned.symbol.UnicodeTranslator.getBytes(label);
		}

		private HostTypeLabelTranslator() : base()
		{
		}
	}
}
