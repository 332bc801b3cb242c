using System;

namespace Maps.Plugin.Phenom.Manager;

/// <summary>
/// Base Maps Phenom exception class.
/// </summary>
public class MapsPhenomException : Exception
{
    /// <summary>
    /// Base type, so callers can catch every Phenom plug-in error in one place.
    /// </summary>
    public MapsPhenomException(string message, Exception innerExcepion)
        : base(message, innerExcepion)
    { }

    public MapsPhenomException(string message) : base(message) { }
}
