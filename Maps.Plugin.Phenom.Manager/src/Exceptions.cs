using System;

namespace Maps.Plugin.Phenom.Manager;

/// <summary>
/// Exception thrown when a vacuum level cannot be reached.
/// </summary>
public class PhenomVacuumException : MapsPhenomException
{
    /// <summary>
    /// All instances share one fixed message; only the inner exception differs.
    /// </summary>
    public PhenomVacuumException(Exception innerExcepion) : base(errorMessage, innerExcepion)
    { }

    public PhenomVacuumException() : base(errorMessage) { }

    private static string errorMessage = "Pressure level could not be reached.";
}

/// <summary>
/// An exception thrown when an issue with an SED daq occurs.
/// </summary>
public class PhenomSedException : MapsPhenomException
{
    /// <summary>
    /// The message is supplied by the caller.
    /// </summary>
    public PhenomSedException(string errorMessage) : base(errorMessage) { }
}

/// <summary>
/// An exception thrown when EDS export folders could not be moved.
/// </summary>
public class PhenomEdsFoldersMoveException : MapsPhenomException
{
    public string SourcePath { get; }

    public string DestinationPath { get; }

    /// <summary>
    /// Both paths are kept on the exception so a handler can report or retry the move.
    /// </summary>
    public PhenomEdsFoldersMoveException(string message, string srcPath, string destPath, Exception innerException)
        : base(message, innerException)
    {
        SourcePath = srcPath;
        DestinationPath = destPath;
    }
}
