/*
 * Helpers for byte arrays: hex rendering and null-aware equality.
 */
using System;

namespace com.galdalor.apps.scom
{
	using Arrays = java.util.Arrays;
	using Integer = java.lang.Integer;
	using StringBuilder = java.lang.StringBuilder;
	using LineNumberTableAttribute = IKVM.Attributes.LineNumberTableAttribute;
	using System.Runtime.CompilerServices;

	public class Util : java.lang.Object
	{
		[LineNumberTable(new byte[]{159, 172, 102, 96, 96, 138, 100, 104, 100, 126, 101, 254, 57, 230, 73})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getHexString(byte[] bytes)
		{
			// Each byte becomes exactly two lowercase hex digits, high nibble first: 0xAB
			// sign-extends to -85, -85 & 240 = 160, shifted right gives 10, "a", and -85 & 15 = 11
			// gives "b"; 0x05 gives "05". A null array throws on Length.
			string text = "";
			for (int i = 0; i < bytes.Length; i++)
			{
				int num = (sbyte)bytes[i];
				int num2 = num & 240;
				num2 = num2 >> 4;
				text = new StringBuilder().append(text).append(Integer.toString(num2, 16)).toString();
				num2 = num & 15;
				text = new StringBuilder().append(text).append(Integer.toString(num2, 16)).toString();
			}
			return text;
		}

		[LineNumberTable(16)]
        [MethodImpl(MethodImplOptions.NoInlining)]
		public Util()
		{
		}

		[LineNumberTable(new byte[]{159, 190, 140, 162, 140, 194, 137, 162}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool byteArraysEqual(byte[] bytes1, byte[] bytes2)
		{
			// Two nulls are equal and one null is unequal; lengths are compared before
			// Arrays.equals checks the contents.
			if (bytes1 == null && bytes2 == null)
			{
				return true;
			}
			if (bytes1 == null || bytes2 == null)
			{
				return false;
			}
			if (bytes1.Length != bytes2.Length)
			{
				return false;
			}
			return Arrays.equals(bytes1, bytes2);
		}
	}
}
