/*
 * Segments samples into particles and grains, with the particle splitting and grain segmentation
 * algorithms set through properties. Particles can be found from an image file or a dataset and
 * returned as a collection with an optional progress display, or produced as drawing data from an
 * 8-bit BSE image file. Grains are produced as drawing data from an image file or from a single
 * BSE fragment, under grain segmentation settings.
 */
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using ImageProcessing.ParticleCollection;
using System.Collections.Generic;
using System.Threading;

namespace ImageProcessing.SampleSegmentation;

public interface ISampleSegmentor
{
    ParticleSplitterAlgorithm ParticleSplitAlgorithm { get; set; }
    GrainSegmentationAlgorithm GrainSegmentationAlgorithm { set; get; }

    IEnumerable<ParticleData> FindParticlesForDrawing(string bse8BitImageFile, ParticleSplitterSettings particleSplitterSettings, CancellationToken cancellationToken);

    IParticleCollection FindParticles(string intputImage, ParticleSplitterSettings particleSplitterSettings, CancellationToken cancellationToken, IProgressDisplay progressDisplay=null);

    IParticleCollection FindParticles(IDataSet dataset, ParticleSplitterSettings particleSplitterSettings, CancellationToken cancellationToken, IProgressDisplay progressDisplay = null);

    /// <summary>
    /// Besides the returned sequence, the callback is handed lists of grain data for acquisition
    /// points found.
    /// </summary>
    IEnumerable<GrainData> FindGrainsForDrawing(string bse8BitImageFile, ParticleSplitterSettings particleSplitterSettings, GrainSegmentationSettings grainSegmentationSettings, CancellationToken cancellationToken, System.Action<List<GrainData>> acquisitionPointsFoundCallback);

    IEnumerable<GrainData> FindGrainsForDrawingFromParticleFragment(BseFragmentData bseFragmentData, GrainSegmentationSettings grainSegmentationSettings, CancellationToken cancellationToken);
}
