/*
 * Tries the split methods of a sequence in order on one particle. It reports the first method that
 * yields two or more particles, together with the time elapsed since the attempt began.
 */
using ImageProcessing.ParticleProcessing.MLA.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ImageProcessing.ParticleProcessing.MLA
{
    public class ParticleSplitterLoop : IParticleSplitterLoop
    {
        private IParticleSplitters splitters;
        private IEmptyParticlesChecker emptyParticlesChecker;

        public ParticleSplitterLoop(IParticleSplitters splitters, IEmptyParticlesChecker emptyParticlesChecker)
        {
            this.splitters = splitters;
            this.emptyParticlesChecker = emptyParticlesChecker;
        }

        /// <summary>
        /// An empty sequence, or one where every method gives null, no particle or one particle,
        /// ends in SplitResults.Failed. Cancellation is checked before each method, so a request
        /// stops the loop between methods with OperationCanceledException.
        /// </summary>
        public ISplitResults TrySplit(IProcessingParticle particleToSplit, IList<SplitType> splitSequence, IIterationSplitSettings iterationSettings, CancellationToken cancellationToken, bool produceTestingResults = false)
        {
            List<IProcessingParticle> splitResults;
            var splitStart = DateTime.Now;
            foreach (var splitter in splitSequence)
            {
                cancellationToken.ThrowIfCancellationRequested();
                switch (splitter)
                {
                    case SplitType.E:
                        splitResults = splitters.ESplitter.Deagglomerate(particleToSplit, iterationSettings, cancellationToken, produceTestingResults);
                        break;
                    case SplitType.T:
                        splitResults = splitters.TSplitter.Deagglomerate(particleToSplit, iterationSettings, cancellationToken, produceTestingResults);
                        break;
                    case SplitType.F:
                        splitResults = splitters.FSplitter.Deagglomerate(particleToSplit, iterationSettings, cancellationToken, produceTestingResults);
                        break;
                    case SplitType.NONE:
                        splitResults = null;
                        break;
                    default:
                        // Each type is covered by its own case; NONE splits nothing (no split). A new
                        // SplitType value must be added here as well as in SplitterFactory.
                        throw new InvalidOperationException($"Missing implementation for splitter type {splitter}");
                }

                // More than one piece counts as a split; a null result from NONE or a single piece
                // moves on to the next method.
                if (splitResults?.Count > 1)
                {
                    // If any piece is empty, the whole attempt fails at once, without trying the
                    // remaining methods.
                    if (emptyParticlesChecker.AreAnyParticlesEmpty(splitResults))
                    {
                        return SplitResults.Failed;
                    }
                    
                    // TimeToSplit includes the methods that failed earlier in the sequence,
                    // because splitStart is taken before the loop.
                    return new SplitResults(splitter, splitResults, DateTime.Now - splitStart);
                }
            }

            return SplitResults.Failed;
        }
    }
}
