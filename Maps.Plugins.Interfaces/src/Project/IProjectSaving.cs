/*
 * Plugin step that runs while a project saves and reports progress through the given handler.
 */
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces.Project
{
    public interface IProjectSaving : IPluginDescriptor
    {
        void SaveProject(IProject project, IProgressHandler progressHandler);
    }
}
