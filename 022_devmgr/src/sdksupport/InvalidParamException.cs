/*
 * Java-style exception for an unsupported parameter; the no-argument constructor uses a fixed
 * message about csbType in collectSupportBundle, and the protected constructor supports .NET
 * serialization.
 */
using System;
using java.lang;
using System.Runtime.Serialization;

namespace devmgr.sdksupport
{
    [Serializable]
    public class InvalidParamException : java.lang.Exception
    {
        public InvalidParamException() : base("Invalid parameter passed to \'collectSupportBundle\' API, value of csbType is not supported for this Array")
        {
        }

        public InvalidParamException(string str) : base(str)
        {
        }
        
        protected InvalidParamException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
