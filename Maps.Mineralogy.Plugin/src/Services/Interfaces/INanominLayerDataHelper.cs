/*
 * Returns a layer's data path, and a relative path from a starting directory to a target
 * directory; note that the target comes first.
 */
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface INanominLayerDataHelper
    {
        string GetDataPath(ILayer tileLayer);
        string GetRelativePath(string targetDirectory, string startingDirectory);
    }
}
