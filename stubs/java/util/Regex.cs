// Stands in for java.util.regex.Pattern and Matcher over System.Text.RegularExpressions.
namespace java.util.regex
{
	public sealed class Pattern : java.lang.Object
	{
		private readonly System.Text.RegularExpressions.Regex regex;

		private Pattern(string pattern) { regex = new System.Text.RegularExpressions.Regex(pattern); }

		public static Pattern compile(string regex) => new Pattern(regex);

		public Matcher matcher(java.lang.CharSequence input) => new Matcher(regex, input.ToString());
	}

	public sealed class Matcher : java.lang.Object
	{
		private readonly System.Text.RegularExpressions.Regex regex;
		private readonly string input;

		internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
		{
			this.regex = regex;
			this.input = input;
		}

		/// Java replacement syntax: $n is group n, a backslash takes the next character literally.
		public string replaceAll(string replacement) => regex.Replace(input, m =>
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < replacement.Length; i++)
			{
				char c = replacement[i];
				// Only one digit follows $, and a group past the last gives an empty string, where
				// Java reads more digits and throws.
				if (c == '\\' && i + 1 < replacement.Length)
					sb.Append(replacement[++i]);
				else if (c == '$' && i + 1 < replacement.Length && char.IsDigit(replacement[i + 1]))
					sb.Append(m.Groups[replacement[++i] - '0'].Value);
				else
					sb.Append(c);
			}
			return sb.ToString();
		});
	}
}
