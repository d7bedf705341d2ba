/*
 * Wraps a procedure's status as an XDREnum int and names one value, RETCODE_OK, equal to 1.
 */
using System.Runtime.Serialization;
using devmgr.versioned.jrpc;

namespace devmgr.versioned.symbol
{
    /// <summary>
    /// The status a SYMbol procedure returns.
    /// </summary>
    public class ReturnCode : XDREnum
    {
        protected ReturnCode(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public const int RETCODE_OK = 1;
        /// <summary>
        /// A second name for the same value, 1; both are const, so either can serve as a switch
        /// case label.
        /// </summary>
        public const int _RETCODE_OK = RETCODE_OK;

        public ReturnCode()
        {
        }

        public ReturnCode(int value) : base(value)
        {
        }
    }
}
