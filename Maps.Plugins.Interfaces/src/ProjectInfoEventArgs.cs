/*
 * Event payload carrying one IProjectInfo, stored by the constructor behind a private setter, so
 * handlers only read it.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class ProjectInfoEventArgs : EventArgs
    {
        public ProjectInfoEventArgs(Maps.Plugins.Interfaces.Services.IProjectInfo projectInfo)
        {
            ProjectInfo = projectInfo;
        }

        public Maps.Plugins.Interfaces.Services.IProjectInfo ProjectInfo { get; private set; }
    }
}
