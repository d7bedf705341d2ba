/*
 * Checks java.util collections against Java's rules. Vector keeps index order after a removal and
 * copies into a typed array. HashMap compares keys by Java equality and allows a null key. TreeMap
 * sorts strings by UTF-16 code unit.
 */
using java.util;
using Xunit;

namespace Storage.Tests.Java
{
    public class JavaCollectionsTests
    {
        [Fact]
        public void VectorCopiesIntoATypedArrayAndKeepsIndexOrder()
        {
            var v = new Vector();
            v.addElement("a");
            v.addElement("b");
            v.addElement("c");
            // Removing index 0 shifts "b" to index 0 and "c" to index 1, so the copy needs only
            // two slots.
            v.removeElementAt(0);
            var copy = new string[v.size()];
            v.copyInto(copy);
            Assert.Equal(new[] { "b", "c" }, copy);
            Assert.Equal("c", v.elementAt(1));
            Assert.IsType<string[]>(v.toArray(new string[0]));
            // A one-slot array cannot hold both elements, and Java reports that as an array index
            // error.
            Assert.Throws<java.lang.ArrayIndexOutOfBoundsException>(() => v.copyInto(new string[1]));
        }

        [Fact]
        public void HashMapTakesJavaEqualityAndANullKey()
        {
            var map = new HashMap();
            map.put(new java.lang.Integer(7), "seven");
            map.put(null, "none");
            // Both Integer objects hold 7 and are equal by value, so put replaces the entry and
            // returns the old value "seven".
            Assert.Equal("seven", map.put(java.lang.Integer.valueOf(7), "7"));
            Assert.Equal("7", map.get(new java.lang.Integer(7)));
            Assert.Equal("none", map.get(null));
            Iterator it = map.keySet().iterator();
            it.next();
            // Removing through the key iterator drops one of the two entries, either the Integer
            // key or the null key, leaving one.
            it.remove();
            Assert.Equal(1, map.size());
        }

        [Fact]
        public void TreeMapOrdersStringsByCodeUnit()
        {
            var map = new TreeMap();
            map.put("b", 1);
            // Uppercase sorts first because 'B' is 66, 'a' is 97 and 'b' is 98.
            map.put("B", 2);
            map.put("a", 3);
            Assert.Equal("[B, a, b]", map.keySet().ToString());
        }
    }
}
