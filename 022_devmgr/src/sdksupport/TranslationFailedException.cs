/*
 * Checked exception carrying a SupportReturnCode and a message. The message is kept in its own
 * field rather than passed to the base exception, so getErrorMessage, not getMessage, returns it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace devmgr.sdksupport{

    [Serializable]
    public class TranslationFailedException : java.lang.Exception{

        private SupportReturnCode m_ErrorCode;

        private string m_ErrorMessage;

        public virtual string getErrorMessage()
        { return this.m_ErrorMessage; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int getErrorCode()
        {
            // Reads through the wrapped object at call time, so a later setReturnCode on it
            // changes this result; the constructor must have been given a non-null
            // SupportReturnCode.
            return this.m_ErrorCode.getReturnCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TranslationFailedException(SupportReturnCode src, string str)
        {
            this.m_ErrorCode = src;
            this.m_ErrorMessage = str;
        }

        [HideFromJava]
        protected TranslationFailedException(SerializationInfo arg_1, StreamingContext arg_2)
            : base(arg_1, arg_2)
        { }

    }
}
