/*
 * Exception type derived from the Java exception base that carries an optional message and
 * supports .NET serialization through its protected constructor.
 */
using System;
using java.lang;
using System.Runtime.Serialization;

namespace devmgr.sdksupport
{
    [Serializable]
    public class NoSuchArrayException : java.lang.Exception
    {
        public NoSuchArrayException()
        {
        }

        public NoSuchArrayException(string str) : base(str)
        {
        }

        protected NoSuchArrayException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
