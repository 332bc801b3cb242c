/*
 * Exception whose message always begins with a fixed EDS error prefix, followed by the given text
 * or by the inner exception's message.
 */
using System;

namespace Maps.Plugin.ChemiSem.Manager;

public class EdsProcessingException : Exception
{
	private const string defaultMessage = "Error during EDS acquisition: ";
	public EdsProcessingException(string message) : base(defaultMessage + message)
	{

	}

	public EdsProcessingException(Exception innerException) : base(defaultMessage + innerException.Message, innerException)
	{

	}
}
