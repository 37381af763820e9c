/*
 * Checks whether an exception message begins with a numeric code, ending at the first tab, that is
 * one of the values defined in CCustomException.HRESULT.
 */
namespace modelhandler {
    using System;
    using System.Globalization;
    using custom_exception;

    public class CErrorHandling
    {
        public const string SLASHT = "\t";

        public CErrorHandling() {
        }

        public bool CheckErrorCode(Exception exception) {
            string message = exception.Message;
            int tabIndex = message.IndexOf(SLASHT, 0);
            if (tabIndex < 0) {
                return false;
            }

            uint errorCode = 0u;
            try {
                // For example, "1234\ttext" parses "1234". An empty or non-numeric prefix, or one
                // outside uint range, makes Parse throw, which becomes a thrown 0x44E
                // CCustomException rather than a false result.
                errorCode = uint.Parse(message.Substring(0, tabIndex), NumberFormatInfo.InvariantInfo);
            } catch {
                CCustomException oEx = CDeviceInfo.HandleGeneralException(0x44E, this.GetType().ToString(), "CheckErrorCode", Environment.StackTrace.ToString(NumberFormatInfo.InvariantInfo));
                throw oEx;
            }

            return Enum.IsDefined(typeof(CCustomException.HRESULT), (CCustomException.HRESULT)errorCode);
        }
    }
}
