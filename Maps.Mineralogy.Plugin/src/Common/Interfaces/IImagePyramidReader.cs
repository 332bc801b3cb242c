/*
 * Declares reading pyramid parameters from a pyramid path.
 */
using Maps.Common.Pyramid;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IImagePyramidReader
    {
        ImagePyramid.PyramidParameters ReadPyramid(string pyramidPath);
    }
}
