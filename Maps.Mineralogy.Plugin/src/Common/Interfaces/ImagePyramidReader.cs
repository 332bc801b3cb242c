/*
 * Reads an image pyramid definition file inside the scope returned by
 * CultureBlock.UseInvariantCulture; the using statement ends that scope even if reading throws.
 */
using Maps.Common.Pyramid;
using Maps.Common.Utils;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Welteren.Utils.Common.System;

namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public class ImagePyramidReader : IImagePyramidReader
    {
        public ImagePyramid.PyramidParameters ReadPyramid(string pyramidPath)
        {
            using (CultureBlock.UseInvariantCulture())
            {
                return ImagePyramid.ReadDefinitionFile(pyramidPath);
            }
        }
    }
}
