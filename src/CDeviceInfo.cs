namespace modelhandler {
    using System;
    using System.Reflection;
    using custom_exception;

    /// <summary>
    /// Turns error codes and failing exceptions into CCustomException.
    /// </summary>
    public class CDeviceInfo
    {
        public static CCustomException HandleGeneralException(uint errorCode, string className, string methodName, string stackTrace) {
            return new CCustomException(errorCode, className, methodName, stackTrace);
        }

        /// <summary>
        /// Throws the general error 0x400 for the failing exception.
        /// </summary>
        public static void GeneralErrorHandling_L5(Exception ex) {
            GeneralErrorHandling_L5(ex, 0x400);
        }

        /// <summary>
        /// Throws errorCode with the class, method and stack trace of the failing exception.
        /// </summary>
        public static void GeneralErrorHandling_L5(Exception ex, uint errorCode) {
            MethodBase failingMethod = ex.TargetSite;
            throw HandleGeneralException(errorCode, failingMethod.DeclaringType.ToString(), failingMethod.Name, ex.StackTrace);
        }
    }
}
