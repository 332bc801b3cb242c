/*
 * Declares building the scan maps for a tile layer from a background-threshold image and pixel
 * size; this can be cancelled.
 */
using Maps.Plugins.Interfaces;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public interface IScanMapFactory
    {
        List<IScanMap> Create(ITileLayer tileSet, string backgroundThresholdImageFile, double bseImagePixelSizeInUm, CancellationToken cancellationToken);
    }
}
