using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// An XDR structure: its instance fields go on the wire in declaration order, base class
    /// fields first. A field is an int, long, bool, string, byte[], another XDRType, or an
    /// array of these (a variable-length XDR array).
    /// </summary>
    [Serializable]
    public abstract class XDRStruct : XDRType
    {
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> FIELDS = new ConcurrentDictionary<Type, FieldInfo[]>();

        public virtual void xdrEncode(XDROutputStream xdros)
        {
            foreach (FieldInfo field in fieldsOf(GetType()))
            {
                write(xdros, field.FieldType, field.GetValue(this));
            }
        }

        public virtual void xdrDecode(XDRInputStream xdris)
        {
            foreach (FieldInfo field in fieldsOf(GetType()))
            {
                field.SetValue(this, read(xdris, field.FieldType));
            }
        }

        private static FieldInfo[] fieldsOf(Type type)
        {
            return FIELDS.GetOrAdd(type, t => t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .Where(f => !f.IsNotSerialized)
                .OrderBy(f => depth(f.DeclaringType)).ThenBy(f => f.MetadataToken).ToArray());
        }

        private static int depth(Type type)
        {
            int d = 0;
            for (; type != null; type = type.BaseType) d++;
            return d;
        }

        internal static void write(XDROutputStream xdros, Type type, object value)
        {
            if (type == typeof(int)) xdros.writeInt((int)value);
            else if (type == typeof(long)) xdros.writeLong((long)value);
            else if (type == typeof(bool)) xdros.writeBoolean((bool)value);
            else if (type == typeof(string)) xdros.writeString((string)value);
            else if (type == typeof(byte[])) xdros.writeOpaque((byte[])value);
            else if (type.IsArray)
            {
                Array array = (Array)value ?? Array.CreateInstance(type.GetElementType(), 0);
                xdros.writeInt(array.Length);
                foreach (object item in array) write(xdros, type.GetElementType(), item);
            }
            else ((XDRType)(value ?? Activator.CreateInstance(type))).xdrEncode(xdros);
        }

        internal static object read(XDRInputStream xdris, Type type)
        {
            if (type == typeof(int)) return xdris.readInt();
            if (type == typeof(long)) return xdris.readLong();
            if (type == typeof(bool)) return xdris.readBoolean();
            if (type == typeof(string)) return xdris.readString();
            if (type == typeof(byte[])) return xdris.readOpaque();
            if (type.IsArray)
            {
                int length = xdris.readInt();
                if (length < 0 || length > xdris.remaining())
                {
                    throw new RPCError("GARBAGE_ARGS");
                }
                Array array = Array.CreateInstance(type.GetElementType(), length);
                for (int i = 0; i < length; i++) array.SetValue(read(xdris, type.GetElementType()), i);
                return array;
            }
            XDRType item = (XDRType)Activator.CreateInstance(type);
            item.xdrDecode(xdris);
            return item;
        }
    }

    /// <summary>
    /// An XDR enumeration: one int on the wire.
    /// </summary>
    [Serializable]
    public class XDREnum : XDRStruct
    {
        protected int value;

        public XDREnum()
        {
        }

        public XDREnum(int value)
        {
            this.value = value;
        }

        public virtual int getValue()
        {
            return value;
        }

        public virtual void setValue(int value)
        {
            this.value = value;
        }

        public override string ToString()
        {
            return value.ToString();
        }
    }
}
