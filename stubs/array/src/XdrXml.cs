// Stand-in for a storage array's controllers: reads the array's data file into the project's own SYMbol structures.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Xml.Linq;
using devmgr.versioned.jrpc;
using devmgr.versioned.symbol;

namespace Stubs.StorageArray
{
    /// <summary>
    /// Fills a devmgr structure from an XML element by reflection: each attribute or child element
    /// names a field of the structure (its private field, as XDRStruct puts it on the wire) and
    /// gives its value; a field left out keeps its default. Values:
    /// <list type="bullet">
    /// <item>int, long, bool, string: the text;</item>
    /// <item>byte[]: hex digits (colons and spaces allowed), or a dotted IPv4 address;</item>
    /// <item>an enumeration (XDREnum): a number or the name of one of its constants;</item>
    /// <item>UserAssignedLabel: the label's text;</item>
    /// <item>a structure of one field (a reference, an identifier): that field's text;</item>
    /// <item>an array: one element per item, each named as the field;</item>
    /// <item>a union (SYMbolUnion): its discriminant field, and "arm" holding the arm it selects.</item>
    /// </list>
    /// A name the structure lacks is an error, so a typing slip in the file does not pass unseen.
    /// </summary>
    public static class XdrXml
    {
        private const string ARM = "arm";

        public static T Read<T>(XElement element) where T : XDRType
        {
            return (T)Read(typeof(T), element);
        }

        public static object Read(Type type, XElement element)
        {
            if (!element.HasAttributes && !element.HasElements && IsText(type)) return FromText(type, element.Value.Trim(), element);
            if (!typeof(XDRStruct).IsAssignableFrom(type)) throw Error(element, type.Name + " takes a value, not attributes or elements");
            object value = Activator.CreateInstance(type);
            var fields = FieldsOf(type).ToDictionary(f => f.Name);
            var items = element.Attributes().Select(a => new { Name = a.Name.LocalName, Text = a.Value, Element = (XElement)null })
                .Concat(element.Elements().Select(e => new { Name = e.Name.LocalName, Text = (string)null, Element = e }))
                .ToLookup(i => i.Name);
            foreach (var group in items.OrderBy(g => g.Key == ARM))
            {
                Type fieldType;
                FieldInfo field = null;
                if (group.Key == ARM && value is SYMbolUnion union) fieldType = ArmType(union) ?? throw Error(element, "its discriminant selects no arm");
                else if (fields.TryGetValue(group.Key, out field)) fieldType = field.FieldType;
                else throw Error(element, type.Name + " has no field " + group.Key);
                Type itemType = IsList(fieldType) ? fieldType.GetElementType() : fieldType;
                object[] values = group.Select(i => i.Element == null ? FromText(itemType, i.Text, element) : Read(itemType, i.Element)).ToArray();
                object fieldValue;
                if (IsList(fieldType))
                {
                    Array array = Array.CreateInstance(itemType, values.Length);
                    Array.Copy(values, array, values.Length);
                    fieldValue = array;
                }
                else if (values.Length > 1) throw Error(element, group.Key + " is given twice");
                else fieldValue = values[0];
                if (field != null) field.SetValue(value, fieldValue);
                else ((SYMbolUnion)value).setArm(fieldValue);
            }
            return value;
        }

        /// <summary>
        /// The fields XDRStruct encodes, base class first, in declaration order.
        /// </summary>
        public static IEnumerable<FieldInfo> FieldsOf(Type type)
        {
            if (type == typeof(XDRStruct) || type == typeof(object) || type == null) return Enumerable.Empty<FieldInfo>();
            return FieldsOf(type.BaseType).Concat(type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(f => !f.IsNotSerialized).OrderBy(f => f.MetadataToken));
        }

        private static bool IsList(Type type)
        {
            return type.IsArray && type != typeof(byte[]);
        }

        /// <summary>
        /// The type of the arm the union's discriminant selects, or null for none.
        /// </summary>
        public static Type ArmType(SYMbolUnion union)
        {
            var discriminant = (XDREnum)typeof(SYMbolUnion).GetMethod("discriminant", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(union, null);
            return (Type)typeof(SYMbolUnion).GetMethod("armType", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(union, new object[] { discriminant.getValue() });
        }

        /// <summary>
        /// Whether a value of the type can be written as text: a primitive, an enumeration, a
        /// label, or a structure of one such field.
        /// </summary>
        private static bool IsText(Type type)
        {
            if (type == typeof(int) || type == typeof(long) || type == typeof(bool) || type == typeof(string) || type == typeof(byte[])) return true;
            if (typeof(XDREnum).IsAssignableFrom(type) || type == typeof(UserAssignedLabel)) return true;
            if (typeof(SYMbolUnion).IsAssignableFrom(type) || !typeof(XDRStruct).IsAssignableFrom(type)) return false;
            var fields = FieldsOf(type).ToList();
            return fields.Count == 1 && !IsList(fields[0].FieldType) && IsText(fields[0].FieldType);
        }

        private static object FromText(Type type, string text, XElement element)
        {
            try
            {
                if (type == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
                if (type == typeof(long)) return long.Parse(text, CultureInfo.InvariantCulture);
                if (type == typeof(bool)) return bool.Parse(text);
                if (type == typeof(string)) return text;
                if (type == typeof(byte[])) return Bytes(text);
                if (type == typeof(UserAssignedLabel)) return new UserAssignedLabel(UnicodeTranslator.getBytes(text));
                if (typeof(XDREnum).IsAssignableFrom(type))
                {
                    var value = (XDREnum)Activator.CreateInstance(type);
                    value.setValue(EnumValue(type, text));
                    return value;
                }
                if (IsText(type))
                {
                    object value = Activator.CreateInstance(type);
                    FieldInfo field = FieldsOf(type).Single();
                    field.SetValue(value, FromText(field.FieldType, text, element));
                    return value;
                }
            }
            catch (FormatException e)
            {
                throw Error(element, "\"" + text + "\" is no " + type.Name + ": " + e.Message);
            }
            throw Error(element, type.Name + " cannot be given as text");
        }

        private static int EnumValue(Type type, string text)
        {
            if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int number)) return number;
            FieldInfo constant = type.GetField(text, BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy);
            if (constant == null || !constant.IsLiteral || constant.FieldType != typeof(int)) throw new FormatException(type.Name + " has no constant " + text);
            return (int)constant.GetRawConstantValue();
        }

        private static byte[] Bytes(string text)
        {
            if (text.Count(c => c == '.') == 3 && IPAddress.TryParse(text, out IPAddress address)) return address.GetAddressBytes();
            string hex = new string(text.Where(c => !char.IsWhiteSpace(c) && c != ':' && c != '-').ToArray());
            if (hex.Length % 2 != 0) throw new FormatException("an odd number of hex digits");
            return Enumerable.Range(0, hex.Length / 2).Select(i => byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber)).ToArray();
        }

        private static FormatException Error(XElement element, string message)
        {
            var line = (System.Xml.IXmlLineInfo)element;
            return new FormatException(string.Format("{0}{1}: {2}", element.Name.LocalName, line.HasLineInfo() ? " (line " + line.LineNumber + ")" : "", message));
        }
    }
}
