/*
 * A disposable deagglomeration step that splits one processing particle into a list of particles
 * using per-iteration settings. It can optionally collect testing results, which are exposed
 * afterwards.
 */
using ClassifiedResult.Interface.Particles;
using ImageProcessing.ParticleProcessing.MLA;
using System;
using System.Collections.Generic;
using System.Threading;

namespace ImageProcessing;
public interface IDeagg : IDisposable
{
    List<IProcessingParticle> Deagglomerate(IProcessingParticle inputImage,
        IIterationSplitSettings iterationSettings,
        CancellationToken cancellationToken = default,
        bool produceTestingResults = false);
    IParticleSplittingTestResults TestingResults { get; }
}
