/*
 * Attempts to split one particle using a sequence of split types and the current iteration's
 * settings, returning the outcome as split results with optional testing output.
 */
using System.Collections.Generic;
using System.Threading;

namespace ImageProcessing.ParticleProcessing.MLA.Interfaces;
public interface IParticleSplitterLoop
{
    ISplitResults TrySplit(IProcessingParticle particleToSplit,
        IList<SplitType> splitSequence,
        IIterationSplitSettings iterationSettings,
        CancellationToken cancellationToken,
        bool produceTestingResults = false);
}
