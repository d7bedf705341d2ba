/*
 * Checked exception with an empty or a message constructor, plus the serialization constructor the
 * .NET runtime uses to rebuild it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace devmgr.shared{ 

    [System.Serializable]
    public class DeviceCouplerCreationException : java.lang.Exception
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceCouplerCreationException()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DeviceCouplerCreationException(string str)
            : base(str)
        { }

        /// <summary>
        /// Called by .NET serialization to restore the exception's state, and hidden from Java
        /// code.
        /// </summary>
        [HideFromJava]
        protected DeviceCouplerCreationException(SerializationInfo arg_1,
                    StreamingContext arg_2)
            : base(arg_1, arg_2)
        { }

    }
}
