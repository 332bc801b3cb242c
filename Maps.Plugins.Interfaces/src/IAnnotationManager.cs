/*
 * Annotation plugin that supplies a display name and a default annotation name, and decides which
 * annotation layers it serves.
 */
namespace Maps.Plugins.Interfaces
{
    public interface IAnnotationManager : IPluginDescriptor
    {
        string DisplayName
        {
            get;
        }

        string AnnotationDefaultName
        {
            get;
        }

        bool CanServe(IAnnotationLayer layer);

        /// <summary>
        /// Called for a newly created annotation layer; the bool result is the plugin's answer to
        /// that creation.
        /// </summary>
        bool OnCreateNewAnnotationLayer(IAnnotationLayer layer);
    }
}
