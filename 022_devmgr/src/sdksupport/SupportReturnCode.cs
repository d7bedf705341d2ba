/*
 * Holds one mutable integer exit status for the SDK support tool, along with named codes for
 * argument, file, trace, parsing and reflection failures; TranslationFailedException wraps one of
 * these so callers can read the number.
 */
using System.Runtime.CompilerServices;
namespace devmgr.sdksupport
{

    public class SupportReturnCode : java.lang.Object
    {

        /// <summary>
        /// Any int is accepted; nothing ties the stored value to the constants below.
        /// </summary>
        private int m_ReturnCode;

        /// <summary>
        /// BASE and OK share the value 0, so a code of 0 reads as success.
        /// </summary>
        public const int RETURNCODE_BASE = 0;

        public const int RETURNCODE_OK = 0;

        public const int RETURNCODE_NO_ARGUMENTS = 1;

        public const int RETURNCODE_IMPROPER_USAGE_OF_SWITCH = 2;

        public const int RETURNCODE_INPUTFILE_NOT_SPECIFIED = 3;

        /// <summary>
        /// Values jump from 3 to 5 here, so code that steps through these constants must not assume
        /// a contiguous range.
        /// </summary>
        public const int RETURNCODE_OUTPUTFILE_NOT_A_FILE_NAME = 5;

        public const int RETURNCODE_TRACEFILE_NOT_SPECIFIED = 6;

        public const int RETURNCODE_DIRECTORY_DOES_NOT_EXIST = 7;

        public const int RETURNCODE_INVALID_SWTICH = 8;

        public const int RETURNCODE_FILE_NOT_EXIST = 9;

        public const int RETURNCODE_NOT_A_FILE = 10;

        public const int RETURNCODE_FILE_NOT_READABLE = 11;

        public const int RETURNCODE_FILE_NOT_WRITABLE = 12;

        public const int RETURNCODE_FAILED_TO_ENABLE_TRACE = 13;

        public const int RETURNCODE_MISSING_REQUIRED_PARAMETERS = 14;

        public const int RETURNCODE_ERROR_READING = 15;

        public const int RETURNCODE_ERROR_PARSING = 16;

        public const int RETURNCODE_ERROR_MGMT_CLASS = 17;

        public const int RETURNCODE_ERROR_CLASS_NOT_FOUND = 18;

        public const int RETURNCODE_ERROR_ILLEGAL_ACCESS = 19;

        public const int RETURNCODE_ERROR_INSTANTIATION = 20;

        public const int RETURNCODE_ERROR_DEVICE_COUPLER = 21;

        public const int RETURNCODE_ERROR_SCRIPT_EXCEPTION = 22;

        public const int RETURNCODE_ERROR_NOSUCH_METHOD = 23;

        public const int RETURNCODE_ERROR_INVOCATION_TARGET = 24;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SupportReturnCode(int i)
        {
            this.m_ReturnCode = i;
        }

        public virtual int getReturnCode()
        {
            return this.m_ReturnCode;
        }

        /// <summary>
        /// Replaces the code in place, so every holder of this instance, such as a
        /// TranslationFailedException, then reports the new value.
        /// </summary>
        public virtual void setReturnCode(int i)
        {
            this.m_ReturnCode = i;
        }

    }
}
