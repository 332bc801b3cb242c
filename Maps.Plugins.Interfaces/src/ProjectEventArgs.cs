/*
 * Event payload holding the changed project, an IProject from the Services namespace, written by
 * the constructor and private to set afterwards.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class ProjectEventArgs : EventArgs
    {
        public ProjectEventArgs(Maps.Plugins.Interfaces.Services.IProject project)
        {
            this.Project = project;
        }

        /// <summary>
        /// the changed project
        /// </summary>
        public Maps.Plugins.Interfaces.Services.IProject Project { get; private set; }
    }
}
