/*
 * Builds an EDS map region one unit wide whose height follows the tile layer's pixel
 * height-to-width ratio, offset by half its size on both axes.
 */
using Maps.Plugins.Interfaces;
using PhenomWorld.Net.Edx;
using PhenomRectangle = PhenomWorld.Net.RectangleD;

namespace Maps.Plugin.Phenom.Manager.Eds
{
    public class EdsMapRegionCalculator : IEdsMapRegionCalculator
    {
        public PhenomRectangle Calculate(ITileLayer tileLayer)
        {
            double aspectRatio = tileLayer.TilePixelHeight / (double) tileLayer.TilePixelWidth;
            double mapWidth = 1;

            double mapHeight = aspectRatio * mapWidth;
            // For 1024×768-pixel tiles the ratio is 0.75, giving (-0.5, -0.375, 1, 0.75).
            return new PhenomRectangle(-mapWidth / 2, -mapHeight / 2, mapWidth, mapHeight);
        }
    }
}
