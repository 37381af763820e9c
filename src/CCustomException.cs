namespace custom_exception {
    using System;
    using System.Globalization;

    /// <summary>
    /// An error of this project. Its message is "&lt;decimal code&gt;\t&lt;text&gt;", the form that
    /// CErrorHandling.CheckErrorCode reads, and its stack trace is the one it was made with.
    /// </summary>
    public class CCustomException : Exception
    {
        public enum HRESULT : uint {
            OBJECT_CREATION_FAILED = 601,
            GENERAL_ERROR = 0x400,
            UNKNOWN_PRODUCT_OR_RADIO_TYPE = 0x401,
            UNKNOWN_MODEL = 0x402,
            CATALOGUE_LOAD_FAILED = 0x412,
            UNKNOWN_REGION = 0x423,
            CATALOGUE_FILE_MISSING = 0x430,
            INVALID_ERROR_CODE = 0x44E,
            PRODUCT_NAME_FAILED = 0x46E,
            CATALOGUE_FILE_UNREADABLE = 0x479,
            UNKNOWN_MODEL_NUMBER = 0x4B9
        }

        private readonly string mstrStackTrace;

        public CCustomException(uint errorCode, string className, string methodName, string stackTrace)
            : base(errorCode.ToString(NumberFormatInfo.InvariantInfo) + "\t" + Enum.GetName(typeof(HRESULT), errorCode)
                   + " in " + className + "." + methodName) {
            mstrStackTrace = stackTrace;
        }

        public override string StackTrace {
            get { return mstrStackTrace; }
        }
    }
}
