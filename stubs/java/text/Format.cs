// Stands in for java.text.Format, FieldPosition, ParsePosition and ParseException.
namespace java.text
{
	[System.Serializable]
	public abstract class Format : java.lang.Object
	{
		protected Format() { }

		protected Format(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) { }

		public abstract java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos);

		public string format(object obj) => format(obj, new java.lang.StringBuffer(), new FieldPosition(0)).toString();
	}

	public class FieldPosition : java.lang.Object
	{
		public FieldPosition(int field) { }
	}

	public class ParsePosition : java.lang.Object
	{
		private int index;
		private int errorIndex = -1;

		public ParsePosition(int index) { this.index = index; }

		public int getIndex() => index;
		public void setIndex(int index) => this.index = index;
		public int getErrorIndex() => errorIndex;
		public void setErrorIndex(int index) => errorIndex = index;
	}

	public class ParseException : java.lang.Exception
	{
		/// <summary>
		/// The offset is dropped here, while Java keeps it for getErrorOffset.
		/// </summary>
		public ParseException(string message, int errorOffset) : base(message) { }
	}
}
