/*
 * Holds one of five volume type codes, 0 to 4, starting at standard (0), and renders it as a
 * space-padded label.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.galdalor.apps.scom
{
	public sealed class VolumeType : global::java.lang.Object
	{
		private int m_VolumeType;

		public const int VOLTYPE_STANDARD_VOLUME = 0;

		public const int VOLTYPE_HIGH_LEVEL_SNAP = 1;

		public const int VOLTYPE_HIGH_LEVEL_PIT_VIEW = 2;

		public const int VOLTYPE_ACCESS_VOLUME = 3;

		public const int VOLTYPE_THIN_VOLUME = 4;

		private const int NUMBER_OF_VOLTYPES = 5;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			17,
			232,
			51,
			231,
			79,
			103
		})]
		public VolumeType()
		{
			this.m_VolumeType = 0;
			this.m_VolumeType = 0;
		}

		public void setType(int type)
		{
			// Out-of-range values are ignored and the previous type is kept, so the field stays
			// within 0 to 4.
			if (type < 0 || type >= 5)
			{
				return;
			}
			this.m_VolumeType = type;
		}

		public int getType()
		{
			return this.m_VolumeType;
		}

		/// <summary>
		/// Each label is padded with one space on both sides; for example, type 4 yields " Thin ".
		/// </summary>
		public override string toString()
		{
			string result;
			switch (this.m_VolumeType)
			{
			case 0:
				result = " Standard ";
				break;
			case 1:
				result = " High_level_snap ";
				break;
			case 2:
				result = " High_level_pit_view ";
				break;
			case 3:
				result = " Access ";
				break;
			case 4:
				result = " Thin ";
				break;
			default:
				result = " Unknown ";
				break;
			}
			return result;
		}
	}
}
