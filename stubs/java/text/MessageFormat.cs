// Stands in for java.text.MessageFormat: Java message patterns ({n}, {n,number[,integer|percent|currency|pattern]}, {n,date|time[,style|pattern]}, quoting).
namespace java.text
{
	[System.Serializable]
	public class MessageFormat : Format
	{
		private readonly System.Collections.Generic.List<object> parts = new System.Collections.Generic.List<object>();

		public MessageFormat(string pattern) { applyPattern(pattern); }

		public static string format(string pattern, params object[] arguments) =>
			new MessageFormat(pattern).format(arguments ?? new object[] { null }, new java.lang.StringBuffer(), null).toString();

		/// Literal text and format elements. Outside an element ' quotes up to the next ' and '' is one quote;
		/// inside an element's style braces nest and quotes are kept for the subformat.
		private void applyPattern(string pattern)
		{
			parts.Clear();
			var text = new System.Text.StringBuilder();
			bool inQuote = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'')
					{
						text.Append('\'');
						i++;
					}
					else
						inQuote = !inQuote;
				}
				else if (c == '{' && !inQuote)
				{
					int depth = 1, j = i + 1;
					bool styleQuote = false;
					for (; j < pattern.Length; j++)
					{
						char d = pattern[j];
						if (d == '\'')
							styleQuote = !styleQuote;
						else if (!styleQuote && d == '{')
							depth++;
						else if (!styleQuote && d == '}' && --depth == 0)
							break;
					}
					if (j >= pattern.Length)
						throw new java.lang.IllegalArgumentException("Unmatched braces in the pattern.");
					if (text.Length > 0)
						parts.Add(text.ToString());
					text.Clear();
					parts.Add(new Element(pattern.Substring(i + 1, j - i - 1)));
					i = j;
				}
				else
					text.Append(c);
			}
			if (text.Length > 0)
				parts.Add(text.ToString());
		}

		public virtual java.lang.StringBuffer format(object[] arguments, java.lang.StringBuffer result, FieldPosition pos)
		{
			foreach (object part in parts)
			{
				if (part is string s)
					result.append(s);
				else
					((Element)part).appendTo(result, arguments);
			}
			return result;
		}

		/// <summary>
		/// A single non-array argument is wrapped here, while Java casts to Object[] and throws
		/// ClassCastException.
		/// </summary>
		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos) =>
			format(obj as object[] ?? new[] { obj }, toAppendTo, pos);

		private sealed class Element
		{
			private readonly int index;
			private readonly string source;
			private readonly Format format;

			internal Element(string body)
			{
				source = "{" + body + "}";
				string[] fields = splitTopLevel(body);
				if (!int.TryParse(fields[0].Trim(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out index))
					throw new java.lang.IllegalArgumentException("can't parse argument number: " + fields[0]);
				string type = fields.Length > 1 ? fields[1].Trim() : "";
				string style = fields.Length > 2 ? fields[2] : "";
				string trimmed = style.Trim();
				// Types and styles must match as written here, and 'choice' is rejected; Java
				// ignores their case and supports choice.
				switch (type)
				{
					case "":
						break;
					case "number":
						switch (trimmed)
						{
							case "": format = NumberFormat.getInstance(); break;
							case "integer": format = NumberFormat.getIntegerInstance(); break;
							case "percent": format = NumberFormat.getPercentInstance(); break;
							case "currency": format = new DecimalFormat("\u00a4#,##0.00"); break;
							default: format = new DecimalFormat(style); break;
						}
						break;
					case "date":
					case "time":
						int styleIndex = System.Array.IndexOf(new[] { "full", "long", "medium", "short" }, trimmed);
						if (trimmed.Length == 0)
							styleIndex = DateFormat.DEFAULT;
						format = styleIndex < 0 ? new SimpleDateFormat(style)
							: type == "date" ? DateFormat.getDateInstance(styleIndex) : DateFormat.getTimeInstance(styleIndex);
						break;
					default:
						throw new java.lang.IllegalArgumentException("unknown format type: " + type);
				}
			}

			/// A missing argument prints the element as written; without a format, numbers and dates get
			/// the default number and short date-time formats.
			internal void appendTo(java.lang.StringBuffer result, object[] arguments)
			{
				if (arguments == null || index >= arguments.Length)
				{
					// The whole element is printed, type and style included, while Java prints
					// only the argument number in braces.
					result.append(source);
					return;
				}
				object arg = arguments[index];
				if (arg == null)
					result.append("null");
				else if (format != null)
					format.format(arg, result, new FieldPosition(0));
				else if (arg is java.lang.Number || isClrNumber(arg))
					NumberFormat.getInstance().format(arg, result, new FieldPosition(0));
				else if (arg is java.util.Date d)
					result.append(DateFormat.getDateTimeInstance(DateFormat.SHORT, DateFormat.SHORT).format(d));
				else
					result.append(java.lang.String.valueOf(arg));
			}

			private static bool isClrNumber(object o) => o is int || o is long || o is short || o is byte || o is double || o is float || o is decimal;

			private static string[] splitTopLevel(string body)
			{
				var fields = new System.Collections.Generic.List<string>();
				int start = 0, depth = 0;
				bool quote = false;
				for (int i = 0; i < body.Length && fields.Count < 2; i++)
				{
					char c = body[i];
					if (c == '\'')
						quote = !quote;
					else if (!quote && c == '{')
						depth++;
					else if (!quote && c == '}')
						depth--;
					else if (!quote && depth == 0 && c == ',')
					{
						fields.Add(body.Substring(start, i - start));
						start = i + 1;
					}
				}
				fields.Add(body.Substring(start));
				return fields.ToArray();
			}
		}
	}
}
