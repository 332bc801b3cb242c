/*
 * Runs grain segmentation asynchronously over an array of particles, using a mineral database, a
 * measurement data source and a supplied grain builder, and resolves to the list of grains
 * produced. CancelAsync returns its own task, so callers can await the cancellation.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using RENDARIO.Applications.SelveLix.BasicTypes.ProcessedResults.Measurements;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IGrainSegmentationRunner
    {
        Task<List<Grain>> RunWithParticles(Particle[] particles,
            IMineralDatabase mineralDatabase,
            IMeasurementDataSource measurementDataSource,
            IGrainBuilder grainBuilder,
            IProgressDisplay progressDisplay);

        Task CancelAsync();
    }
}
