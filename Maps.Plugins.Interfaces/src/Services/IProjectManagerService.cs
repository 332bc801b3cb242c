using System;
using System.Collections.ObjectModel;
using Maps.Plugins.Interfaces;

namespace Maps.Plugins.Interfaces.Services;

/// <summary>
/// Projects is read-only to callers, while SelectedProjects can be changed directly.
/// </summary>
public interface IProjectManagerService
{
    ReadOnlyObservableCollection<IProjectInfo> Projects { get; } // All known projects.

    ObservableCollection<IProjectInfo> SelectedProjects { get; } // Projects selected by user.

    IProject CurrentProject { get; }

    /// <summary>
    /// Handlers here must not expect CurrentProject to be ready yet; use CurrentProjectPostChanged
    /// for that.
    /// </summary>
    event EventHandler<ProjectEventArgs> CurrentProjectChanged; // This will fire BEFORE the new project has arrived

    event EventHandler<ProjectEventArgs> CurrentProjectPostChanged; // This will fire AFTER the new project has arrived and is ready to go
}
