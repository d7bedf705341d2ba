/*
 * Abstract exception base for script errors that fixes type codes and the accessor contract for
 * error type, line, column, error code text, stop-on-error flag and password. It stores none of
 * this itself, so each subclass must keep that state and supply toString and getMessage.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
namespace devmgr.shared{ 

    [System.Serializable]
    public abstract class ScriptExceptionControl : java.lang.Exception
    {

        /// <summary>
        /// Type codes; the values jump from 2 to 4, so they are not a contiguous range.
        /// </summary>
        public const int PARSE_EXCEPTION = 0;

        public const int RESTART_EXCEPTION = 1;

        public const int EXECUTION_EXCEPTION = 2;

        public const int INVALID_PARAMETER = 4;

        public const int MISSING_PARAMETER = 5;

        public const int FATAL_ERROR = 6;

        public abstract int getType();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ScriptExceptionControl()
        { }

        public abstract void setType(int i);

        public abstract int getLine();

        public abstract void setLine(int i);

        public abstract int getColumn();

        public abstract void setColumn(int i);

        public abstract override string toString();

        public abstract void setErrorCodeString(string str);

        public abstract string getErrorCodeString();

        /// <summary>
        /// Declared abstract over the inherited message so each subclass must build its own text.
        /// </summary>
        public abstract override string getMessage();

        public abstract void setStopOnError(bool b);

        public abstract bool isStopOnErrorSet();

        public abstract void setPassword(string str);

        public abstract string getPassword();

        /// <summary>
        /// Serialization constructor used by the .NET runtime, hidden from Java code.
        /// </summary>
        [HideFromJava]
        protected ScriptExceptionControl(SerializationInfo arg_1, StreamingContext arg_2)
            : base(arg_1, arg_2)
        { }

    }
}
