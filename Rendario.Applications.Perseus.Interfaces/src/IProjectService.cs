using System;

namespace Rendario.Applications.Perseus.Interfaces
{
    /// <summary>
    /// The host's project service: tells when a project starts loading and when the current project changed.
    /// </summary>
    public interface IProjectService
    {
        event EventHandler<ProjectLoadBeginEventArgs> ProjectLoadBegin;

        event EventHandler<CurrentProjectChangedEventArgs> CurrentProjectChanged;
    }

    public class ProjectLoadBeginEventArgs : EventArgs
    {
    }

    public class CurrentProjectChangedEventArgs : EventArgs
    {
    }
}
