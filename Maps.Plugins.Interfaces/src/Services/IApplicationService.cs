using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// This service enables access to applications data structures like the current layers or projects
    /// </summary> 
    public interface IApplicationService
    {
        /// <summary>
        /// Versin number of the application
        /// </summary>
        Version Version { get; }

        /// <summary>
        /// Version number of the plugin interfaces
        /// </summary>
        Version PluginInterfaceVersion { get; }

        /// <summary>
        /// Indicates whether this is an offline viewer
        /// </summary>
        bool IsOfflineViewer { get; }

        /// <summary>
        /// Indicates whether this is an offline plugin
        /// </summary>
        bool IsOfflinePlugin { get; }

        /// <summary>
        /// Indicates whether the Aether is running in online mode
        /// </summary>
        bool IsOnline { get; }

        /// <summary>
        /// This event is raised before the Maps client loads a new or loads an existing project or right before the user unloads a project
        /// </summary>
        event EventHandler CurrentProjectChanging;

        /// <summary>
        /// This event is raised when the project was changed 
        /// </summary>
        event EventHandler CurrentProjectChanged;

        /// <summary>
        /// This event is triggered right before the current project gets saved in storage.
        /// Plugins can store project data at this event.
        /// </summary>
        event EventHandler CurrentProjectWillBeSaved;

        /// <summary>
        /// This event is triggered right after the current project has successfully been saved in storage.
        /// All open projects files have been properly closed at this point and project data can be renamed, moved or deleted.
        /// </summary>
        event EventHandler CurrentProjectHasBeenSaved;

        /// <summary>
        /// Provide a current project if the user has an opened project 
        /// </summary>
        IProject CurrentProject { get; }

        /// <summary>
        /// Provides access to the default state
        /// </summary>
        IApplicationState DefaultState { get; }

        /// <summary>
        /// Provides access to the currently applied state
        /// </summary>
        IApplicationState CurrentState { get; }

        /// <summary>
        /// Provides access to the currently applied state of the current sequence
        /// </summary>
        IApplicationStateSequence CurrentSequence { get; }

        /// <summary>
        /// Provides availble application state sequences
        /// </summary>       
        IReadOnlyCollection<IApplicationStateSequence> AvailableSequences { get; }

        /// <summary>
        /// Adds a new state sequence at runtime.
        /// </summary>
        /// <param name="sequence">New application state sequence</param>
        void AddStateSequence(IApplicationStateSequence sequence);

        /// <summary>
        /// Reoves a state sequsence at runtime
        /// /// </summary>
        /// <param name="sequence">Application state sequence to be removed</param>
        void RemoveStateSequence(IApplicationStateSequence sequence);

        /// <summary>
        /// This event is triggered if the current application state applied .
        /// </summary>
        event EventHandler CurrentStateChanged;

        /// <summary>
        /// This event is triggered if the application switches between state sequences
        /// </summary>
        event EventHandler<ApplicationSequenceEventArgs> CurrentSequenceChanged;

        /// <summary>
        /// Triggered if a new state sequence has been added
        /// </summary>
        event EventHandler<ApplicationSequenceEventArgs> StateSequenceAdded;

        /// <summary>
        /// Triggered if a state sequence has been removed
        /// </summary>
        event EventHandler<ApplicationSequenceEventArgs> StateSequenceRemoved;

        /// <summary>
        /// PLugins can register here to be initialized if Aether has finished bootstrapping.
        /// If Aether is already started when the plugin is loaded it will be called immediately.
        /// </summary>
        event EventHandler Started;

        /// <summary>
        /// Raised before the application shuts down.
        /// </summary>
        event EventHandler Closing;

        /// <summary>
        /// Returns the free disk space as a count; the unit is not stated by this contract.
        /// </summary>
        long GetAvailableDiskSpace();

        /// <summary>
        /// Returns application settings deserialized as the requested type T.
        /// </summary>
        T GetSettings<T>();
    }
}
