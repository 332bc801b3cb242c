using System;

namespace Welteren.Utils.Common.Databases
{
	/// <summary>
	/// Invalid dataset exception. An exception thrown when a dataset (i.e. a database file) is either missing, not a database file, or not an SQLite database file.
	/// </summary>
	public class InvalidDatasetException : InvalidOperationException
	{
		/// <summary>
		/// Initialises a new instance of the <see cref="InvalidDatasetException" /> class with a specified error message and a reference to the inner exception that is the cause of this exception.
		/// </summary>
		/// <param name="message">The error message that explains the reason for the exception.</param>
		/// <param name="innerException">The exception that is the cause of the current exception. If the <paramref name="innerException" /> parameter is not a null reference, the current exception is raised in a <see langword="catch" /> block that handles the inner exception.</param>
		public InvalidDatasetException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
