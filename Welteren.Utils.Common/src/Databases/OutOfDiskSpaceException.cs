using System;
using System.IO;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Represents the exception that is thrown when there is not enough disk space to write the database or process.
	/// </summary>
	/// <seealso cref="IOException" />
	public class OutOfDiskSpaceException : IOException
	{
		/// <summary>
		/// Represents the error when the disk is full:
		/// 0x80070027 - 0x80070070 is a predefined range of values reserved for Win32 error codes converted to HRESULTs (see: http://source.winehq.org/source/include/winerror.h)
		/// The 0x8007 prefix is defined in the WinAPI macro HRESULT_FROM_WIN32.The critical thing here is the lower word which is the win32 error code.
		/// </summary>
		public const int HR_ERROR_DISK_FULL = unchecked((int)0x80070070);

		/// <summary>
		/// Initialises a new instance of the <see cref="OutOfDiskSpaceException" /> class.
		/// </summary>
		public OutOfDiskSpaceException()
		{
			// The HResult is set after the base constructor, which assigns its own value. It is
			// set in every constructor so callers can match on it. 0x80070070 is
			// HRESULT_FROM_WIN32 of ERROR_DISK_FULL (0x70, which is 112). The unchecked cast
			// stores it as -2147024784.
			HResult = HR_ERROR_DISK_FULL;
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="OutOfDiskSpaceException" /> class with its message string set to the specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		public OutOfDiskSpaceException(string message)
			: base(message)
		{
			HResult = HR_ERROR_DISK_FULL;
		}

		/// <summary>
		/// Initialises a new instance of the <see cref="OutOfDiskSpaceException" /> class with its message string set to the specified message.
		/// </summary>
		/// <param name="message">The message that describes the error.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or a <see langword="null" /> reference (<see langword="Nothing" /> in Visual Basic) if no inner exception is specified.</param>
		public OutOfDiskSpaceException(string message, Exception innerException)
			: base(message, innerException)
		{
			HResult = HR_ERROR_DISK_FULL;
		}
	}
}
