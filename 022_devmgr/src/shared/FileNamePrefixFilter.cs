/*
 * Accepts a directory entry only when its name starts with the prefix given at construction, so
 * File.list or File.listFiles given this filter keeps just the matching names; the directory
 * argument is ignored and matching is case-sensitive.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace devmgr.shared
{
	using java.io;
	using java.lang;

	[EnclosingMethod("devmgr.shared.SharedUtilities", "doesFileExistInDirectory", "(Ljava.lang.String;Ljava.io.File;)Z")]
	[Implements(new string[] { "java.io.FilenameFilter" })]
	[InnerClass(null, Modifiers.Static)]
	internal sealed class FileNamePrefixFilter : Object, FilenameFilter
	{
		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal string prefix;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileNamePrefixFilter(string text)
		{
			this.prefix = text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool accept(File file, string str)
		{
			return String.instancehelper_startsWith(str, this.prefix);
		}
	}
}
