/*
 * Wraps an SFP record as a located management object and turns its type fields into display text.
 * The constructor keeps the SFP's reference. swizzleReferences builds the LocationInfo once, and
 * getParent reads through it. Connector, link length, transmitter type, port, speed and
 * transmission media codes each map to fixed labels. Speed and media are bit masks that can name
 * several values at once, and a mask with no known bit is traced before "Unknown" is returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using devmgr.trace;
using devmgr.versioned.symbol;
using java.lang;

namespace com.galdalor.apps.scom
{
	[Implements(new string[] { "com.galdalor.apps.scom.ManagementObjectVersion", "com.galdalor.apps.scom.ComponentWithLocation" })]
	[Serializable]
	public class SfpInfo : devmgr.versioned.symbol.Sfp, ManagementObjectVersion, ComponentWithLocation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(533)]
		public virtual string getPositionName()
		{
			// JALUtil builds the text from the SFP location key, with no extra arguments.
			return JALUtil.getPositionName(this, "SFP_LOCATION", new string[0]);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161,
			99,
			191,
			8,
			166,
			166,
			198
		})]
		public virtual string getStatusString()
		{
			// Codes 1 to 3 have labels. Any other value, including 0, gives "Not Available".
			int value = base.getStatus().getValue();
			string result;
			switch (value)
			{
			case 1:
				result = "Optimal ";
				break;
			case 2:
				result = "Failed ";
				break;
			case 3:
				result = "Removed ";
				break;
			default:
				result = "Not Available";
				break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(82)]
		public override string toString()
		{
			return new StringBuilder().append("SfpInfo | ").append(this.m_Ref).toString();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			16,
			233,
			50,
			231,
			79,
			118
		})]
		public SfpInfo(devmgr.versioned.symbol.Sfp sfp) : base(sfp)
		{
			this.m_LocationInfo = null;
			// The SFP's reference token becomes the identity that getReference and toString use.
			this.m_Ref = new ManagementObjectReference(((SYMbolRef)sfp.getSfpRef()).getRefToken());
		}
		public virtual LocationInfo getLocationInfo()
		{
			return this.m_LocationInfo;
		}
		public virtual ManagementObjectReference getReference()
		{
			return this.m_Ref;
		}
		public virtual bool isRoot()
		{
			return false;
		}
		[LineNumberTable(new byte[]
		{
			98,
			203,
			113,
			140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void swizzleReferences(ObjectGraph objectGraph)
		{
			// The LocationInfo is built only once, so the same instance is kept across repeated
			// swizzling.
			if (this.m_LocationInfo == null)
			{
				this.m_LocationInfo = new LocationInfo(base.getPhysicalLocation());
				this.m_LocationInfo.swizzleReferences(objectGraph);
			}
		}
		[LineNumberTable(new byte[]
		{
			114,
			191,
			51,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSFPConnectorTypeString()
		{
			string result;
			// Codes 1 to 13 each have a label. Code 0, negative values and values above 13 all
			// give "Unknown".
			switch (base.getSfpType().getSfpConnectType().getValue())
			{
			case 0:
				result = "Unknown";
				break;
			case 1:
				result = "SC";
				break;
			case 2:
				result = "Fibre Channel Style 1 Copper Connector";
				break;
			case 3:
				result = "Fibre Channel Style 2 Copper Connector";
				break;
			case 4:
				result = "BNC/TNC";
				break;
			case 5:
				result = "Fibre Channel Coaxial Headers";
				break;
			case 6:
				result = "Fiber Jack";
				break;
			case 7:
				result = "LC";
				break;
			case 8:
				result = "MT-RJ";
				break;
			case 9:
				result = "MU";
				break;
			case 10:
				result = "SG";
				break;
			case 11:
				result = "Optical Pigtail";
				break;
			case 12:
				result = "HSSDC II";
				break;
			case 13:
				result = "Copper Pigtail";
				break;
			default:
				result = "Unknown";
				break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			107,
			191,
			13,
			166,
			166,
			166,
			166
		})]
		public virtual string getSFPLinklengthString()
		{
			// Link length codes 1 to 4 have labels. Code 0 and other values give "Unknown".
			int value = base.getSfpType().getSfpLinkLType().getValue();
			string result;
			switch (value)
			{
			case 1:
				result = "Very Long";
				break;
			case 2:
				result = "Short";
				break;
			case 3:
				result = "Intermediate";
				break;
			case 4:
				result = "Long";
				break;
			default:
				result = "Unknown";
				break;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			133,
			191,
			6,
			166,
			166
		})]
		public virtual string getPhysicalLocationString()
		{
			// Port value 1 is the in connection and 2 the out connection. Any other value falls
			// through to "Not available".
			int value = base.getSfpPort().getValue();
			string result;
			switch (value)
			{
			case 1:
				result = "In connection";
				return result;
			case 2:
				result = "Out connection";
				return result;
			}
			result = "Not available";
			return result;
		}
		[LineNumberTable(new byte[]
		{
			160,
			155,
			107,
			113,
			98,
			134,
			136,
			198,
			136,
			134,
			137,
			109,
			194,
			136,
			134,
			137,
			109,
			194,
			136,
			134,
			137,
			109,
			194,
			136,
			134,
			137,
			237,
			70,
			139,
			140,
			191,
			23,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSFPSpeedString()
		{
			// Bits 8, 4, 2 and 1 are checked from high to low, and each label is inserted at the
			// front, so the text ends up in ascending order. flag records that a label is already
			// present, which means a separator is needed. For example, a value of 5 first gives "4
			// Gbps", then ", 4 Gbps", then "1 Gbps, 4 Gbps". Bits above 8 add nothing.
			StringBuffer sb = new StringBuffer();
			int num = base.getSfpType().getSfpSpeed().getValue();
			bool flag = true;
			string value = ", ";
			if ((num & 0) != 0)
			{
				return "Unknown";
			}
			bool flag2 = (num & 8) != 0;
			if (flag2)
			{
				if (!flag)
				{
					sb.insert(0, value);
				}
				sb.insert(0, "8 Gbps");
				flag = false;
			}
			bool flag3 = (num & 4) != 0;
			if (flag3)
			{
				if (!flag)
				{
					sb.insert(0, ", ");
				}
				sb.insert(0, "4 Gbps");
				flag = false;
			}
			bool flag4 = (num & 2) != 0;
			if (flag4)
			{
				if (!flag)
				{
					sb.insert(0, ", ");
				}
				sb.insert(0, "2 Gbps");
				flag = false;
			}
			bool flag5 = (num & 1) != 0;
			if (flag5)
			{
				if (!flag)
				{
					sb.insert(0, ", ");
				}
				sb.insert(0, "1 Gbps");
			}
			// An empty buffer means no known bit was set, as with 0 or 16. The raw value is traced
			// together with this object's toString before "Unknown" is returned.
			bool flag6 = sb.length() == 0;
			string result;
			if (flag6)
			{
				if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().append("Unknown SFP Speed value (").append(num).append(") for :").append(this.toString()).toString());
				}
				result = "Unknown";
			}
			else
			{
				result = sb.toString();
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			160,
			234,
			107,
			113,
			134,
			136,
			166,
			137,
			191,
			2,
			169,
			191,
			2,
			169,
			191,
			2,
			136,
			191,
			2,
			168,
			191,
			2,
			200,
			223,
			2,
			168,
			255,
			2,
			70,
			139,
			140,
			255,
			23,
			70,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSFPTransmissionTypeString()
		{
			// Bits 64 down to 1 are checked in that order, and each matching label is appended
			// with a trailing space, so the text keeps that order and ends in a space. For
			// example, 65 gives "Single Mode Twin Axial Pair ". Bits above 64 add nothing.
			StringBuffer sb = new StringBuffer();
			int num = base.getSfpType().getSfpTransmissionMedia().getValue();
			string text = " ";
			if ((num & 0) != 0)
			{
				return "Unknown";
			}
			if ((num & 64) != 0)
			{
				sb.append(new StringBuilder().append("Single Mode").append(text).toString());
			}
			if ((num & 32) != 0)
			{
				sb.append(new StringBuilder().append("TM Multi-mode 50m(M5)").append(text).toString());
			}
			if ((num & 16) != 0)
			{
				sb.append(new StringBuilder().append("TM Multi-mode 62.5m(M6)").append(text).toString());
			}
			if ((num & 8) != 0)
			{
				sb.append(new StringBuilder().append("TM Video Coax").append(text).toString());
			}
			if ((num & 4) != 0)
			{
				sb.append(new StringBuilder().append("TM Miniature Coax").append(text).toString());
			}
			if ((num & 2) != 0)
			{
				sb.append(new StringBuilder().append("TM Shielded Twisted Pair").append(text).toString());
			}
			if ((num & 1) != 0)
			{
				sb.append(new StringBuilder().append("Twin Axial Pair").append(text).toString());
			}
			// Same fallback as the speed text: no known bit matched, so the value is traced and
			// "Unknown" is returned.
			bool flag = sb.length() == 0;
			string result;
			if (flag)
			{
				if (Trace.isTracing(79))
				{
					Trace.println(79, new StringBuilder().append("Unknown SFP_TRANSMISSION_MEDIA value (").append(num).append(") for :").append(this.toString()).toString());
				}
				result = "Unknown";
			}
			else
			{
				result = sb.toString();
			}
			return result;
		}
		[LineNumberTable(new byte[]
		{
			161,
			55,
			191,
			21,
			166,
			166,
			166,
			166,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getSFPTransmitterTypeString()
		{
			string result;
			// Only codes 1, 2, 4, 5 and 6 have labels. Code 3 and all other values give "Unknown".
			switch (base.getSfpType().getSfpTransmitterType().getValue())
			{
			case 1:
				result = "Long Wave Laser";
				break;
			case 2:
				result = "Electrical Inter-Enclosure";
				break;
			case 4:
				result = "Shortwave Laser w/o OFC";
				break;
			case 5:
				result = "Shortwave Laser w/ OFC";
				break;
			case 6:
				result = "Longwave Laser";
				break;
			default:
				result = "Unknown";
				break;
			}
			return result;
		}
		[LineNumberTable(455)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getManufacturerDateString()
		{
			// The date is read from the SFP type data and formatted by JALUtil.
			return JALUtil.getDateString(base.getSfpType().getManufacturerDate());
		}
		[LineNumberTable(new byte[]
		{
			161,
			127,
			102,
			108,
			138,
			30,
			198
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getVendorId()
		{
			// The hex text of each vendor OUI byte is concatenated in array order, with no
			// separator. An empty array gives an empty string.
			string text = "";
			byte[] vendorOUI = base.getSfpType().getVendorOUI();
			for (int i = 0; i < vendorOUI.Length; i++)
			{
				text = new StringBuilder().append(text).append(devmgr.versioned.symbol.Convert.toHex(vendorOUI[i])).toString();
			}
			return text;
		}
		public virtual string getName()
		{
			return "SFP";
		}
		[LineNumberTable(548)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ComponentWithLocation getParent()
		{
			// m_LocationInfo starts null, so swizzleReferences must have run before this is
			// called.
			return this.m_LocationInfo.getParentLocationComponent();
		}
		// Deserialization constructor that only forwards to the base.
		[HideFromJava]
		protected SfpInfo(SerializationInfo b, StreamingContext i) : base(b, i)
		{
		}
		private LocationInfo m_LocationInfo;

		private ManagementObjectReference m_Ref;
	}
}
