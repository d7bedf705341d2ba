using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;

namespace devmgr.versioned.jrpc
{
    /// <summary>
    /// An XDR structure, and a Java object as the converted code expects: its instance fields go
    /// on the wire in declaration order, base class fields first. A field is an int, long, bool,
    /// string, byte[], another XDRType, or an array of these (a variable-length XDR array).
    /// </summary>
    [Serializable]
    public abstract class XDRStruct : java.lang.Object, XDRType, ISerializable
    {
        private static readonly ConcurrentDictionary<Type, FieldInfo[]> FIELDS = new ConcurrentDictionary<Type, FieldInfo[]>();

        protected XDRStruct()
        {
        }

        /// <summary>
        /// A copy of another structure: its fields, shallow.
        /// </summary>
        protected XDRStruct(XDRStruct other)
        {
            foreach (FieldInfo field in fieldsOf(other.GetType()).Where(f => f.DeclaringType.IsInstanceOfType(this)))
            {
                field.SetValue(this, field.GetValue(other));
            }
        }

        /// <summary>
        /// A structure read back from .NET serialization: each field under its declaring type's
        /// name and its own.
        /// </summary>
        protected XDRStruct(SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo field in fieldsOf(GetType()))
            {
                field.SetValue(this, info.GetValue(field.DeclaringType.Name + "." + field.Name, field.FieldType));
            }
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            foreach (FieldInfo field in fieldsOf(GetType()))
            {
                info.AddValue(field.DeclaringType.Name + "." + field.Name, field.GetValue(this), field.FieldType);
            }
        }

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

        /// <summary>
        /// The fields of each class from this one down, private ones included, base class first.
        /// </summary>
        private static FieldInfo[] fieldsOf(Type type)
        {
            return FIELDS.GetOrAdd(type, t => t == typeof(XDRStruct) ? new FieldInfo[0] : fieldsOf(t.BaseType)
                .Concat(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(f => !f.IsNotSerialized).OrderBy(f => f.MetadataToken)).ToArray());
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

        protected XDREnum(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public virtual int getValue()
        {
            return value;
        }

        public virtual void setValue(int value)
        {
            this.value = value;
        }

        public override string toString()
        {
            return value.ToString();
        }
    }
}
