/*
 * Declares particle detection in an image file. It uses a background threshold, the pixel size and
 * the minimum grain size in microns, and a flag for whether search ranges are defined, and it can
 * be cancelled.
 */
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Maps.Mineralogy.Plugin.Common.TileSetParameters.Interfaces;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.ScanMapping
{
    public interface IParticlesFinder
    {
        IEnumerable<ParticleData> FindParticles(string imageFile, IBSEThresholdValue backgroundThreshold, double bseImagePixelSizeInUm, double minimumGrainSizeInUm, bool searchRangesDefined, CancellationToken cancellationToken);
    }
}
