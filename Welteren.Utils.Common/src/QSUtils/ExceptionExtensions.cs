using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace Welteren.Utils.Common.QSUtils
{
    public static class ExceptionExtensions
    {
        //basically the method should return false when an exception is safely recoverable and program state won't be corrupted.
        //it should return true when the exception wouldn't be safely recoverable and the user should restart the program.
        public static bool AlwaysThrow(this Exception ex)
        {
            // Exception types listed here are treated as fatal, so callers rethrow them instead of
            // swallowing them.
            if (ex is OutOfMemoryException
                || ex is StackOverflowException
                || ex is ThreadAbortException
                || ex is AccessViolationException
                || ex is SEHException) //this is E_FAIL, "unspecified error" general catch all exception for COM exceptions
                //if we want to look for specific COM unknown exceptions we'd have to look at HResult.
                //We often do not, and SEHExceptions within would take more searching.
                //See https://msdn.microsoft.com/en-us/library/9dek9cyx(v=vs.110).aspx for exceptions for COM exceptions.
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true if the exception or any of its inner exceptions is a ThreadAbortException.
        /// </summary>
        /// <param name="ex"></param>
        public static bool ExceptionContainsThreadAbort(this Exception ex)
        {
            //Unpack all the inner exceptions until one matched.
            if (ex is ThreadAbortException)
            { return true; }
            else
            {
                // Follows only the InnerException chain, not the list inside an
                // AggregateException.
                if (ex.InnerException != null)
                {
                    return ExceptionContainsThreadAbort(ex.InnerException);
                }
                return false;
            }
        }
    }
}
