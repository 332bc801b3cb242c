/*
 * Plugin step that runs while a project loads and reports progress through the given handler.
 */
using Maps.Plugins.Interfaces.Services;

namespace Maps.Plugins.Interfaces.Project
{
    public interface IProjectLoading: IPluginDescriptor
    {
        void LoadProject(IProject project, IProgressHandler progressHandler);
    }
}
