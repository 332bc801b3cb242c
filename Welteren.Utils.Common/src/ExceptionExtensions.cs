using System;
using System.Data.SQLite;
using System.Linq;
using System.Text;

namespace Welteren.Utils.Common
{
    /// <summary>
    /// Useful for getting the stack dumps out of aggregate exceptions.
    /// </summary>
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Works for aggregate exceptions, enumerates all inner exceptions in a given aggregate exception.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ConcatenateStackDumpsFromAllInnerAndAggregateExceptions(this Exception e, string separator)
        {
            // Returns null for a null exception. Each nested stack trace follows a separator,
            // depth first.
            var stackDumps = new StringBuilder();

            if (e == null)
                return null;

            stackDumps.Append(e.StackTrace);

            // An aggregate's own InnerException duplicates its first inner exception, so only
            // InnerExceptions is walked.
            if (e is AggregateException aggregateException)
            {
                foreach (var ex in aggregateException.InnerExceptions)
                {
                    stackDumps.Append(separator);
                    stackDumps.Append(ex.ConcatenateStackDumpsFromAllInnerAndAggregateExceptions(separator));
                }

                return stackDumps.ToString();
            }

            if (e.InnerException != null)
            {
                stackDumps.Append(separator);
                stackDumps.Append(e.InnerException.ConcatenateStackDumpsFromAllInnerAndAggregateExceptions(separator));
            }

            return stackDumps.ToString();
        }

        /// <summary>
        /// Works for aggregate exceptions, enumerates all inner exceptions in a given aggregate exception.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ConcatenateErrorMessages(this AggregateException exception, string separator)
        {
            return string.Join(separator, exception.InnerExceptions.Select(ex => ex.Message));
        }

        /// <summary>
        /// Works for normal exceptions with inner exceptions and finishes with thrown message, enumerates all inner exceptions.
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="separator"></param>
        /// <returns></returns>
        public static string ConcatenateInnerErrorMessagess(this Exception exception, string separator)
        {
            // Builds the messages outermost first, for example "A; Inner Exception:B" with
            // separator ";".
            return (exception.InnerException == null) 
                ? exception.Message 
                : $"{exception.Message}{separator} Inner Exception:{ConcatenateInnerErrorMessagess(exception.InnerException, separator)}";
        }

        /// <summary>
        /// Finds the first instance of the searched for exception on the inner exception <see cref="AggregateException"/>s, then <see cref="Exception.InnerException"/>s.
        /// </summary>
        /// <typeparam name="T">The exception type to search for</typeparam>
        /// <param name="e">Top level exception to look at</param>
        /// <param name="message">Message (if it exists)</param>
        /// <returns></returns>
        public static bool IsExceptionOrAnyInnerExceptionOfType<T>(this Exception e, out string message) where T : Exception
        {
            // Search is depth first. Aggregate children are tried in order, and an aggregate never
            // falls back to its InnerException.
            if (e == null)
            {
                message = null;
                return false;
            }
            if (e is T)
            {
                message = e.Message;
                return true;
            }
            if (e is AggregateException aggregateException)
            {
                foreach (var ex in aggregateException.InnerExceptions)
                {
                    // The out parameter comes from the recursive call and holds the matched
                    // exception's message.
                    if (ex.IsExceptionOrAnyInnerExceptionOfType<T>(out message))
                        return true;
                }

                message = null;
                return false;
            }
            if (e.InnerException != null)
                return e.InnerException.IsExceptionOrAnyInnerExceptionOfType<T>(out message);

            message = null;
            return false;
        }

        /// <summary>
        /// Finds the first instance of the searched for exception on the inner exception <see cref="AggregateException"/>s, then <see cref="Exception.InnerException"/>s.
        /// </summary>
        /// <typeparam name="T">The exception type to search for</typeparam>
        /// <param name="e">Top level exception to look at</param>
        /// <returns></returns>
        public static bool IsExceptionOrAnyInnerExceptionOfType<T>(this Exception e) where T : Exception
        {
            string message;
            return IsExceptionOrAnyInnerExceptionOfType<T>(e, out message);
        }


        /// <summary>
        /// Finds the first instance of the searched for exception on the inner exception <see cref="AggregateException"/>s, then <see cref="Exception.InnerException"/>s.
        /// </summary>
        /// <typeparam name="T">The exception type to search for</typeparam>
        /// <param name="e">Top level exception to look at</param>
        /// <returns></returns>
        public static T FindExceptionOrInnerExceptionOfType<T>(this Exception e) where T : Exception
        {
            if (e == null)
                return null;
            if (e is T)
                return e as T;

            if (e is AggregateException aggregateException)
            {
                foreach (var ex in aggregateException.InnerExceptions)
                {
                    var found = ex.FindExceptionOrInnerExceptionOfType<T>();
                    if (found != null) return found;
                }

                return null;
            }
            if (e.InnerException != null)
                return e.InnerException.FindExceptionOrInnerExceptionOfType<T>();

            return null;
        }

        /// <summary>
        /// Checks the HRESULT of the given exception for the handle end-of-file and disk full errors.
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        public static bool IsExceptionOutOfDiskSpace(this Exception ex)
        {
            // 0x80070027: https://msdn.microsoft.com/en-us/library/windows/desktop/ms681382
            const int HResultHandleEof = -2147024857;
            // 0x80070070: https://msdn.microsoft.com/en-us/library/windows/desktop/ms681382
            const int HResultDiskFull = -2147024784;
            // Checks only this exception, not inner ones.
            return ex.HResult == HResultHandleEof ||
                   ex.HResult == HResultDiskFull;
        }

        public static bool IsSqliteExceptionOutOfDiskSpace(this Exception e)
        {
            // Both the HResult and the SQLite result code must match. An aggregate exception is
            // not searched, only the InnerException chain.
            if (e is SQLiteException se)
                return se.HResult == -2147481601 &&
                       // https://sqlite.org/rescode.html; 13 -> SQLITE_FULL disk is full
                       se.ErrorCode == 13;

            return e.InnerException != null && e.InnerException.IsSqliteExceptionOutOfDiskSpace();
        }

        public static bool IsSqliteDatabaseLockedByOtherProcess(this Exception e)
        {
            // Only the first SQLiteException found is checked, even if a later one is a busy
            // error.
            var sqlEx = e.FindExceptionOrInnerExceptionOfType<SQLiteException>();
            if (sqlEx == null)
                return false;

            return sqlEx.HResult == -2147481681 &&
                   // https://sqlite.org/rescode.html; 5 -> SQLITE_BUSY database locked
                   sqlEx.ErrorCode == 5;
        }
    }
}
