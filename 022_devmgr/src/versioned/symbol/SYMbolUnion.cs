using System;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// An XDR union: the discriminant, then the arm it selects (nothing for a void arm). The
    /// arm is one object; each typed getter gives it only while the discriminant selects it.
    /// </summary>
    public abstract class SYMbolUnion : XDRStruct
    {
        private object arm;

        protected SYMbolUnion()
        {
        }

        protected SYMbolUnion(SYMbolUnion other) : base(other)
        {
        }

        protected SYMbolUnion(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// The field that holds the discriminant.
        /// </summary>
        protected abstract XDREnum discriminant();

        /// <summary>
        /// The type of the arm a discriminant value selects, or null for a void arm.
        /// </summary>
        protected abstract Type armType(int value);

        public virtual object getArm() { return arm; }
        public virtual void setArm(object value) { arm = value; }

        /// <summary>
        /// The arm, if the discriminant is one of the values that select it; otherwise null. An
        /// arm not set yet starts empty, as a structure's fields do.
        /// </summary>
        protected T armFor<T>(params int[] values) where T : class
        {
            int value = discriminant().getValue();
            if (Array.IndexOf(values, value) < 0)
            {
                return null;
            }
            if (arm == null)
            {
                Type type = armType(value);
                arm = type.IsArray ? Array.CreateInstance(type.GetElementType(), 0) : Activator.CreateInstance(type);
            }
            return arm as T;
        }

        public override void xdrEncode(XDROutputStream xdros)
        {
            XDREnum value = discriminant();
            value.xdrEncode(xdros);
            Type type = armType(value.getValue());
            if (type != null)
            {
                write(xdros, type, arm);
            }
        }

        public override void xdrDecode(XDRInputStream xdris)
        {
            XDREnum value = discriminant();
            value.xdrDecode(xdris);
            Type type = armType(value.getValue());
            arm = type == null ? null : read(xdris, type);
        }
    }
}
