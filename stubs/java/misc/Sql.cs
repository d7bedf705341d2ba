// Stands in for java.sql.Timestamp (a Date with nanoseconds); the one file importing java.sql uses its own Timestamp.
namespace java.sql
{
	public class Timestamp : java.util.Date
	{
		public Timestamp(long time) : base(time) { }
	}
}
