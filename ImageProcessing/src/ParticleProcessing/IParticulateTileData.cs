/*
 * Finds particles either across a whole dataset, collected into a particle collection with an
 * optional progress display, or within a single tile as separation fragments with optional testing
 * results. Both take concrete splitter settings, an algorithm choice and a cancellation token.
 */
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Interface.Particles;
using Rendario.Applications.SelveLix.BasicTypes;
using ImageProcessing.ParticleCollection;
using ImageProcessing.SampleSegmentation;
using System.Threading;

namespace ImageProcessing.ParticleProcessing;
public interface IParticulateTileData 
{
    IParticleCollection FindParticles(IDataSet dataset, ParticleSplitterSettings particleSplitterSettings, ParticleSplitterAlgorithm particleSplitterAlgorithm, CancellationToken cancellationToken, IProgressDisplay progressDisplay = null);

    IParticlesSeparationResult FindParticleFragments(ITile tile, ParticleSplitterSettings splitterSettings, ParticleSplitterAlgorithm particleSplitterAlgorithm, CancellationToken cancellationToken, bool produceTestingResults = false);
}
