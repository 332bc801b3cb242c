/*
 * Image-layer plugin that supplies a display name and a default layer name, and decides which
 * image layers it serves.
 */
namespace Maps.Plugins.Interfaces
{
    public interface IImageLayerManager : IPluginDescriptor
    {
        string DisplayName
        {
            get;
        }

        string ImageLayerDefaultName
        {
            get;
        }

        bool CanServe(IImageLayer layer);

        bool OnCreateNewImageLayer(IImageLayer layer);
    }
}
