/*
 * Finds the stitched BSE pyramid path for a tile layer inside a pyramid directory.
 */
using Maps.Plugins.Interfaces;

namespace Maps.Mineralogy.Plugin.Services.Interfaces
{
    public interface IBseStitchedPyramidFinder
    {
        string FindBsePyramidPath(ITileLayer tileLayer, string mapsPyramidDir);
    }
}
