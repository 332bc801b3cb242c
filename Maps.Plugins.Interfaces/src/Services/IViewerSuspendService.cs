using System;

namespace Maps.Plugins.Interfaces.Services;

/// <summary>
/// This service provides a method to tell whether or not the viewer should be drawing
/// to the screen or not.  True being it should be drawing and false being it should
/// not.
/// </summary>
public interface IViewerSuspendService
{
    /// <summary>
    /// Drawing is suspended until the returned scope is disposed; the string names who asked.
    /// </summary>
    IDisposable SuspendDrawing(string actionRequestingLock);
}
