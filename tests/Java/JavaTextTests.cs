/*
 * Checks that java.text formatting and parsing match Java: MessageFormat placeholders, styles and
 * quoting, DecimalFormat rounding and partial parsing, and SimpleDateFormat with quoted literals
 * in a fixed GMT zone.
 */
using java.text;
using Xunit;

namespace Storage.Tests.Java
{
    public class JavaTextTests
    {
        [Fact]
        public void MessageFormatWritesDatesNumbersAndMissingArgumentsAsJava()
        {
            var date = new java.util.Date(1394020800000L); // 2014-03-05 12:00 GMT: March 5 in zones from GMT-11 to GMT+11
            // A backslash has no special meaning in MessageFormat and comes out unchanged. The
            // short date style gives month, day and a two-digit year.
            Assert.Equal("\\ - Trial version expires 3/5/14", MessageFormat.format("\\ - Trial version expires {0,date,short}", date));
            // The hour depends on the machine's time zone, so only the shape of the default time
            // style is matched.
            Assert.Matches(@"^3/5/14 \d{1,2}:\d{2}:00 [AP]M$", MessageFormat.format("{0,date,short} {0,time}", date));
            // A missing argument leaves its placeholder as written, and an Integer gets grouping
            // separators.
            Assert.Equal("1,234% of {1}", MessageFormat.format("{0}% of {1}", java.lang.Integer.valueOf(1234)));
            // The #.## pattern keeps at most two fraction digits, and the integer style rounds 7.4
            // to 7.
            Assert.Equal("3.14 or 7", MessageFormat.format("{0,number,#.##} or {1,number,integer}", java.lang.Double.valueOf(3.14159), 7.4));
        }

        [Fact]
        public void MessageFormatQuotesAsJava()
        {
            // A lone apostrophe quotes the rest, so it vanishes and later braces print as written.
            Assert.Equal("Error 5 - the groups drives {1}", MessageFormat.format("Error {0} - the group's drives {1}", "5", "x"));
            // Two apostrophes give one. The quoted '{0}' prints literally, while the last {0} is
            // filled in.
            Assert.Equal("it's {0} 5", MessageFormat.format("it''s '{0}' {0}", "5"));
        }

        [Fact]
        public void DecimalFormatAsDisplayCapacitySetsItRoundsHalfEvenOnTheExactValue()
        {
            var format = new DecimalFormat();
            format.setMinimumFractionDigits(3);
            format.setMaximumFractionDigits(3);
            // Grouping is on by default, and the minimum pads the fraction out to three digits.
            Assert.Equal("1,234.500", format.format(1234.5));
            Assert.Equal("0.062", format.format(0.0625)); // a true tie goes to the even digit
            Assert.Equal("0.005", format.format(0.0055)); // 0.0055 is stored just below the tie
            Assert.Equal("2.001", format.format(2.0005)); // and 2.0005 just above it
        }

        [Fact]
        public void DecimalFormatParseStopsBeforeTheUnit()
        {
            var pos = new ParsePosition(0);
            java.lang.Number n = new DecimalFormat().parse("1,234.5 GB", pos);
            Assert.Equal(1234.5, n.doubleValue());
            // Parsing stops at the space before the unit. "1,234.5" is seven characters long, and
            // no error index is set.
            Assert.Equal(7, pos.getIndex());
            Assert.Equal(-1, pos.getErrorIndex());
        }

        [Fact]
        public void SimpleDateFormatReadsQuotedLiteralsBothWays()
        {
            var format = new SimpleDateFormat("MM'/'dd'/'yyyy h:mm a");
            format.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
            // In GMT, the h and a fields read 8:05 PM as 20:05, and formatting gives back the same
            // text.
            java.util.Date date = format.parse("03/05/2014 8:05 PM");
            Assert.Equal(1394049900000L, date.getTime());
            Assert.Equal("03/05/2014 8:05 PM", format.format(date));
        }
    }
}
